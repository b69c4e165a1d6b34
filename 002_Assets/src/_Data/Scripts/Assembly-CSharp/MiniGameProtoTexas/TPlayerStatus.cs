/*
 * A Jce struct describing one player's status in a hand across twelve tags, 0 to 11. It holds the
 * chair, a look-on flag, money and bet sums, whether raising is allowed, the last action's id and
 * raw byte body, optional statistics, and delegated and all-in flags. WriteTo, ReadFrom and
 * Display go through the fields in the same tag order. Tags 0 to 8 are required on read and 9 to
 * 11 are optional, so a new field belongs after tag 11.
 */
namespace MiniGameProtoTexas
{
	using Wup.Jce;
	using System.Collections.Generic;
	using System.Text;
	
	public sealed class TPlayerStatus : JceStruct
	{
		private int _nChair = (int)0;
		public int nChair
		{
			get
			{
				return this._nChair;
			}
			set
			{
				this._nChair = value;
			}
		}

		/// <summary>
		/// bLookOn, bCanRaise, bDelegated and bAllin all default to true. For the required tags the
		/// read always overwrites this default. bDelegated and bAllin stay true on a fresh object
		/// when tags 10 or 11 are absent.
		/// </summary>
		private bool _bLookOn = true;
		public bool bLookOn
		{
			get
			{
				return this._bLookOn;
			}
			set
			{
				this._bLookOn = value;
			}
		}

		private long _nMoney = (long)0;
		public long nMoney
		{
			get
			{
				return this._nMoney;
			}
			set
			{
				this._nMoney = value;
			}
		}

		private long _nRestBet = (long)0;
		public long nRestBet
		{
			get
			{
				return this._nRestBet;
			}
			set
			{
				this._nRestBet = value;
			}
		}

		/// <summary>
		/// The two bet sums are long: one covers all betting rounds and one covers only the current
		/// round.
		/// </summary>
		private long _nAllRoundsBetSum = (long)0;
		public long nAllRoundsBetSum
		{
			get
			{
				return this._nAllRoundsBetSum;
			}
			set
			{
				this._nAllRoundsBetSum = value;
			}
		}

		private long _nCurrentRoundBetSum = (long)0;
		public long nCurrentRoundBetSum
		{
			get
			{
				return this._nCurrentRoundBetSum;
			}
			set
			{
				this._nCurrentRoundBetSum = value;
			}
		}

		private bool _bCanRaise = true;
		public bool bCanRaise
		{
			get
			{
				return this._bCanRaise;
			}
			set
			{
				this._bCanRaise = value;
			}
		}

		private int _nLastActionId = (int)0;
		public int nLastActionId
		{
			get
			{
				return this._nLastActionId;
			}
			set
			{
				this._nLastActionId = value;
			}
		}

		/// <summary>
		/// Raw bytes travel as a byte list on tag 8. This struct only carries them, and nothing
		/// here decodes them.
		/// </summary>
		public List<byte> vecLastActionBody{ get; set; }
		public TProfessionalStatistics stProfessionalStatistics{ get; set; }
		private bool _bDelegated = true;
		public bool bDelegated
		{
			get
			{
				return this._bDelegated;
			}
			set
			{
				this._bDelegated = value;
			}
		}

		private bool _bAllin = true;
		public bool bAllin
		{
			get
			{
				return this._bAllin;
			}
			set
			{
				this._bAllin = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.nChair, 0);
			_os.Write(this.bLookOn, 1);
			_os.Write(this.nMoney, 2);
			_os.Write(this.nRestBet, 3);
			_os.Write(this.nAllRoundsBetSum, 4);
			_os.Write(this.nCurrentRoundBetSum, 5);
			_os.Write(this.bCanRaise, 6);
			_os.Write(this.nLastActionId, 7);
			_os.Write(this.vecLastActionBody, 8);
			_os.Write(this.stProfessionalStatistics, 9);
			_os.Write(this.bDelegated, 10);
			_os.Write(this.bAllin, 11);
		}
		/// <summary>
		/// The required tags come first. A payload missing any of tags 0 to 8 fails to decode,
		/// while tags 9 to 11 fall back to the current property values.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.nChair =  _is.Read(this.nChair, 0, true);
			this.bLookOn =  _is.Read(this.bLookOn, 1, true);
			this.nMoney =  _is.Read(this.nMoney, 2, true);
			this.nRestBet =  _is.Read(this.nRestBet, 3, true);
			this.nAllRoundsBetSum =  _is.Read(this.nAllRoundsBetSum, 4, true);
			this.nCurrentRoundBetSum =  _is.Read(this.nCurrentRoundBetSum, 5, true);
			this.bCanRaise =  _is.Read(this.bCanRaise, 6, true);
			this.nLastActionId =  _is.Read(this.nLastActionId, 7, true);
			this.vecLastActionBody = (List<byte>)_is.Read(this.vecLastActionBody, 8, true);
			this.stProfessionalStatistics = (TProfessionalStatistics)_is.Read(this.stProfessionalStatistics, 9, false);
			this.bDelegated =  _is.Read(this.bDelegated, 10, false);
			this.bAllin =  _is.Read(this.bAllin, 11, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.nChair, "nChair");
			_ds.Display(this.bLookOn, "bLookOn");
			_ds.Display(this.nMoney, "nMoney");
			_ds.Display(this.nRestBet, "nRestBet");
			_ds.Display(this.nAllRoundsBetSum, "nAllRoundsBetSum");
			_ds.Display(this.nCurrentRoundBetSum, "nCurrentRoundBetSum");
			_ds.Display(this.bCanRaise, "bCanRaise");
			_ds.Display(this.nLastActionId, "nLastActionId");
			_ds.Display<byte>(this.vecLastActionBody, "vecLastActionBody");
			_ds.Display<TProfessionalStatistics>(this.stProfessionalStatistics, "stProfessionalStatistics");
			_ds.Display(this.bDelegated, "bDelegated");
			_ds.Display(this.bAllin, "bAllin");
		}
	}

}
