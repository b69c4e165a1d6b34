/*
 * A Jce struct with an int time interval on tag 0, long small-blind and big-blind amounts on tags
 * 1 and 2, and a long ante on tag 3. WriteTo, ReadFrom and Display share that order. The first
 * three tags are required on read and the ante is optional.
 */
namespace MiniGameProtoTexas
{
	using Wup.Jce;
	using System.Text;
	
	public sealed class TSNGRaiseBlind : JceStruct
	{
		/// <summary>
		/// The interval is an int while the amounts are long. The struct attaches no unit to the
		/// interval and performs no checks on any value.
		/// </summary>
		private int _nSNGRaiseBlindTimeInterval = (int)0;
		public int nSNGRaiseBlindTimeInterval
		{
			get
			{
				return this._nSNGRaiseBlindTimeInterval;
			}
			set
			{
				this._nSNGRaiseBlindTimeInterval = value;
			}
		}

		private long _nSmallBlindAmount = (long)0;
		public long nSmallBlindAmount
		{
			get
			{
				return this._nSmallBlindAmount;
			}
			set
			{
				this._nSmallBlindAmount = value;
			}
		}

		private long _nBigBlindAmount = (long)0;
		public long nBigBlindAmount
		{
			get
			{
				return this._nBigBlindAmount;
			}
			set
			{
				this._nBigBlindAmount = value;
			}
		}

		private long _nAnte = (long)0;
		public long nAnte
		{
			get
			{
				return this._nAnte;
			}
			set
			{
				this._nAnte = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.nSNGRaiseBlindTimeInterval, 0);
			_os.Write(this.nSmallBlindAmount, 1);
			_os.Write(this.nBigBlindAmount, 2);
			_os.Write(this.nAnte, 3);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			this.nSNGRaiseBlindTimeInterval =  _is.Read(this.nSNGRaiseBlindTimeInterval, 0, true);
			this.nSmallBlindAmount =  _is.Read(this.nSmallBlindAmount, 1, true);
			this.nBigBlindAmount =  _is.Read(this.nBigBlindAmount, 2, true);
			// If the ante is omitted, nAnte keeps its current value, which is 0 on a fresh object.
			this.nAnte =  _is.Read(this.nAnte, 3, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.nSNGRaiseBlindTimeInterval, "nSNGRaiseBlindTimeInterval");
			_ds.Display(this.nSmallBlindAmount, "nSmallBlindAmount");
			_ds.Display(this.nBigBlindAmount, "nBigBlindAmount");
			_ds.Display(this.nAnte, "nAnte");
		}
	}

}
