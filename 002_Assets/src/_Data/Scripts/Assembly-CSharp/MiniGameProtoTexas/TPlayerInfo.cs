/*
 * A Jce struct for one seated player, on tags 0 to 6: chair, uin, an int look-on value, two long
 * money amounts, an optional professional-statistics struct and a delegated flag. The three
 * methods keep the same tag order. ReadFrom requires tags 0 to 4 and treats tags 5 and 6 as
 * optional.
 */
namespace MiniGameProtoTexas
{
	using Wup.Jce;
	using System.Text;
	
	public sealed class TPlayerInfo : JceStruct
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

		private long _uiUin = (long)0;
		public long uiUin
		{
			get
			{
				return this._uiUin;
			}
			set
			{
				this._uiUin = value;
			}
		}

		/// <summary>
		/// bLookOn is an int here, so tag 2 travels as an integer, not a bool. Writers and readers
		/// of this struct must agree on that.
		/// </summary>
		private int _bLookOn = (int)0;
		public int bLookOn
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
		/// This property has no initializer. It stays null unless it is assigned or tag 5 is
		/// present in the message.
		/// </summary>
		public TProfessionalStatistics stProfessionalStatistics{ get; set; }
		/// <summary>
		/// Defaults to true. Since tag 6 is optional, a fresh object reading a message without it
		/// reports true.
		/// </summary>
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

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.nChair, 0);
			_os.Write(this.uiUin, 1);
			_os.Write(this.bLookOn, 2);
			_os.Write(this.nMoney, 3);
			_os.Write(this.nRestBet, 4);
			_os.Write(this.stProfessionalStatistics, 5);
			_os.Write(this.bDelegated, 6);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			this.nChair =  _is.Read(this.nChair, 0, true);
			this.uiUin =  _is.Read(this.uiUin, 1, true);
			this.bLookOn =  _is.Read(this.bLookOn, 2, true);
			this.nMoney =  _is.Read(this.nMoney, 3, true);
			this.nRestBet =  _is.Read(this.nRestBet, 4, true);
			this.stProfessionalStatistics = (TProfessionalStatistics)_is.Read(this.stProfessionalStatistics, 5, false);
			this.bDelegated =  _is.Read(this.bDelegated, 6, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.nChair, "nChair");
			_ds.Display(this.uiUin, "uiUin");
			_ds.Display(this.bLookOn, "bLookOn");
			_ds.Display(this.nMoney, "nMoney");
			_ds.Display(this.nRestBet, "nRestBet");
			_ds.Display<TProfessionalStatistics>(this.stProfessionalStatistics, "stProfessionalStatistics");
			_ds.Display(this.bDelegated, "bDelegated");
		}
	}

}
