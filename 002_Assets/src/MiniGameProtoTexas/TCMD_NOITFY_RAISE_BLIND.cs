/*
 * Notice of a blind raise, holding an int interval, the small and big blind amounts and an ante,
 * under Jce tags 0 to 3.
 */
using System.Text;
using Wup.Jce;
namespace MiniGameProtoTexas
{
	public sealed class TCMD_NOITFY_RAISE_BLIND : JceStruct
	{
		public TCMD_NOITFY_RAISE_BLIND()
		{
		}
		
		public int nRaiseInterval
		{
			get
			{
				return _nRaiseInterval;
			}
			set
			{
				_nRaiseInterval = value;
			}
		}
		
		/// <summary>
		/// The amounts are long, so they carry values beyond the int range. For example, a small
		/// blind of 3,000,000,000 fits here but would not fit in nRaiseInterval.
		/// </summary>
		public long nSmallBlindAmount
		{
			get
			{
				return _nSmallBlindAmount;
			}
			set
			{
				_nSmallBlindAmount = value;
			}
		}
		
		public long nBigBlindAmount
		{
			get
			{
				return _nBigBlindAmount;
			}
			set
			{
				_nBigBlindAmount = value;
			}
		}
		
		public long nAnte
		{
			get
			{
				return _nAnte;
			}
			set
			{
				_nAnte = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(nRaiseInterval, 0);
			_os.Write(nSmallBlindAmount, 1);
			_os.Write(nBigBlindAmount, 2);
			_os.Write(nAnte, 3);
		}
		
		
		public override void ReadFrom(JceInputStream _is)
		{
			// The interval and both blinds are required.
			nRaiseInterval = (int) _is.Read(nRaiseInterval, 0, true);
			nSmallBlindAmount = (long) _is.Read(nSmallBlindAmount, 1, true);
			nBigBlindAmount = (long) _is.Read(nBigBlindAmount, 2, true);
			// The ante at tag 3 is optional. When it is absent, the current value is kept, which
			// is 0 on a new object.
			nAnte = (long) _is.Read(nAnte, 3, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(nRaiseInterval, "nRaiseInterval");
			_ds.Display(nSmallBlindAmount, "nSmallBlindAmount");
			_ds.Display(nBigBlindAmount, "nBigBlindAmount");
			_ds.Display(nAnte, "nAnte");
		}
		
		private int _nRaiseInterval;
		private long _nSmallBlindAmount;
		private long _nBigBlindAmount;
		private long _nAnte;
	}
}
