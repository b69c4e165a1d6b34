/*
 * Eight integer counters serialized as a Jce struct. WriteTo, ReadFrom and Display walk the
 * counters in one shared order using tags 0 to 7. ReadFrom marks every tag as required, so the
 * sender must supply all eight counters.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameProtoTexasSO
{
	public sealed class TProfessionalStatistics : JceStruct
	{
		/// <summary>
		/// Backing fields default to 0, which is what WriteTo sends for any counter never assigned.
		/// </summary>
		private int _nRoundCount;
		private int _nVolPutInPot;
		private int _nPreFlopRaise;
		private int _nNonCall;
		private int _nCall;
		private int _nContinueBetting;
		private int _nWentToShowDown;
		private int _nWin;
		
		public TProfessionalStatistics()
		{
		}
		
		public int nRoundCount
		{
			get
			{
				return _nRoundCount;
			}
			set
			{
				_nRoundCount = value;
			}
		}

		public int nVolPutInPot
		{
			get
			{
				return _nVolPutInPot;
			}
			set
			{
				_nVolPutInPot = value;
			}
		}

		public int nPreFlopRaise
		{
			get
			{
				return _nPreFlopRaise;
			}
			set
			{
				_nPreFlopRaise = value;
			}
		}

		public int nNonCall
		{
			get
			{
				return _nNonCall;
			}
			set
			{
				_nNonCall = value;
			}
		}

		public int nCall
		{
			get
			{
				return _nCall;
			}
			set
			{
				_nCall = value;
			}
		}

		public int nContinueBetting
		{
			get
			{
				return _nContinueBetting;
			}
			set
			{
				_nContinueBetting = value;
			}
		}

		public int nWentToShowDown
		{
			get
			{
				return _nWentToShowDown;
			}
			set
			{
				_nWentToShowDown = value;
			}
		}

		public int nWin
		{
			get
			{
				return _nWin;
			}
			set
			{
				_nWin = value;
			}
		}

		#region Serialization Methods

		/// <summary>
		/// Tag numbers are each counter's identity on the wire; changing or reordering them breaks
		/// compatibility with peers using the same schema.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.nRoundCount, 0);
			_os.Write(this.nVolPutInPot, 1);
			_os.Write(this.nPreFlopRaise, 2);
			_os.Write(this.nNonCall, 3);
			_os.Write(this.nCall, 4);
			_os.Write(this.nContinueBetting, 5);
			_os.Write(this.nWentToShowDown, 6);
			_os.Write(this.nWin, 7);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			// Each Read receives the current value as its default argument and true as the
			// required flag.
			this.nRoundCount = _is.Read(this.nRoundCount, 0, true);
			this.nVolPutInPot = _is.Read(this.nVolPutInPot, 1, true);
			this.nPreFlopRaise = _is.Read(this.nPreFlopRaise, 2, true);
			this.nNonCall = _is.Read(this.nNonCall, 3, true);
			this.nCall = _is.Read(this.nCall, 4, true);
			this.nContinueBetting = _is.Read(this.nContinueBetting, 5, true);
			this.nWentToShowDown = _is.Read(this.nWentToShowDown, 6, true);
			this.nWin = _is.Read(this.nWin, 7, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			// Writes each counter with its name at the given indent level, in tag order.
			JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.nRoundCount, "nRoundCount");
            _ds.Display(this.nVolPutInPot, "nVolPutInPot");
            _ds.Display(this.nPreFlopRaise, "nPreFlopRaise");
            _ds.Display(this.nNonCall, "nNonCall");
            _ds.Display(this.nCall, "nCall");
            _ds.Display(this.nContinueBetting, "nContinueBetting");
            _ds.Display(this.nWentToShowDown, "nWentToShowDown");
            _ds.Display(this.nWin, "nWin");
		}

		#endregion
	}
}
