/*
 * A Jce struct of seven fields on tags 0 to 6: two flags, the next chair to act, and four long or
 * int betting values for the current round. WriteTo, ReadFrom and Display walk the fields in the
 * same tag order. The first three tags are required on read and the last four are optional, so a
 * payload carrying only tags 0 to 2 still decodes.
 */
namespace MiniGameProtoTexas
{
	using Wup.Jce;
	using System.Text;
	
	public sealed class TNextAction : JceStruct
	{
		/// <summary>
		/// Both flags start true, not false. Because tags 0 and 1 are required, a successful read
		/// always overwrites these defaults.
		/// </summary>
		private bool _bGamePlaying = true;
		public bool bGamePlaying
		{
			get
			{
				return this._bGamePlaying;
			}
			set
			{
				this._bGamePlaying = value;
			}
		}

		private bool _bBettingRoundGoing = true;
		public bool bBettingRoundGoing
		{
			get
			{
				return this._bBettingRoundGoing;
			}
			set
			{
				this._bBettingRoundGoing = value;
			}
		}

		private int _nNextActionChair = (int)0;
		public int nNextActionChair
		{
			get
			{
				return this._nNextActionChair;
			}
			set
			{
				this._nNextActionChair = value;
			}
		}

		/// <summary>
		/// The fields from tag 3 on start at 0. Being optional on read, they stay 0 on a fresh
		/// object whose message omits them.
		/// </summary>
		private long _nCurrentRoundCallAmount = (long)0;
		public long nCurrentRoundCallAmount
		{
			get
			{
				return this._nCurrentRoundCallAmount;
			}
			set
			{
				this._nCurrentRoundCallAmount = value;
			}
		}

		private long _nCurrentRoundRaiseWatermark = (long)0;
		public long nCurrentRoundRaiseWatermark
		{
			get
			{
				return this._nCurrentRoundRaiseWatermark;
			}
			set
			{
				this._nCurrentRoundRaiseWatermark = value;
			}
		}

		private int _nForceLessEqThanCall = (int)0;
		public int nForceLessEqThanCall
		{
			get
			{
				return this._nForceLessEqThanCall;
			}
			set
			{
				this._nForceLessEqThanCall = value;
			}
		}

		private long _nCurrentRoundRaiseUpperLimit = (long)0;
		public long nCurrentRoundRaiseUpperLimit
		{
			get
			{
				return this._nCurrentRoundRaiseUpperLimit;
			}
			set
			{
				this._nCurrentRoundRaiseUpperLimit = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.bGamePlaying, 0);
			_os.Write(this.bBettingRoundGoing, 1);
			_os.Write(this.nNextActionChair, 2);
			_os.Write(this.nCurrentRoundCallAmount, 3);
			_os.Write(this.nCurrentRoundRaiseWatermark, 4);
			_os.Write(this.nForceLessEqThanCall, 5);
			_os.Write(this.nCurrentRoundRaiseUpperLimit, 6);
		}
		/// <summary>
		/// Tags 0 to 2 use isRequire true and tags 3 to 6 use false. Turning any later flag to true
		/// would reject messages that omit that tag.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.bGamePlaying =  _is.Read(this.bGamePlaying, 0, true);
			this.bBettingRoundGoing =  _is.Read(this.bBettingRoundGoing, 1, true);
			this.nNextActionChair =  _is.Read(this.nNextActionChair, 2, true);
			this.nCurrentRoundCallAmount =  _is.Read(this.nCurrentRoundCallAmount, 3, false);
			this.nCurrentRoundRaiseWatermark =  _is.Read(this.nCurrentRoundRaiseWatermark, 4, false);
			this.nForceLessEqThanCall =  _is.Read(this.nForceLessEqThanCall, 5, false);
			this.nCurrentRoundRaiseUpperLimit =  _is.Read(this.nCurrentRoundRaiseUpperLimit, 6, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.bGamePlaying, "bGamePlaying");
			_ds.Display(this.bBettingRoundGoing, "bBettingRoundGoing");
			_ds.Display(this.nNextActionChair, "nNextActionChair");
			_ds.Display(this.nCurrentRoundCallAmount, "nCurrentRoundCallAmount");
			_ds.Display(this.nCurrentRoundRaiseWatermark, "nCurrentRoundRaiseWatermark");
			_ds.Display(this.nForceLessEqThanCall, "nForceLessEqThanCall");
			_ds.Display(this.nCurrentRoundRaiseUpperLimit, "nCurrentRoundRaiseUpperLimit");
		}
	}

}
