/*
 * Balance response made of two result-and-value pairs. eResult and lBallance are on required tags
 * 0 and 1, and eDiamondResult and lDiamondBalance are on optional tags 2 and 3.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameHttpProto
{
	public sealed class TGetUserGameBallanceResp : JceStruct
	{
		public TGetUserGameBallanceResp()
		{
		}

		int _eResult = (int)0;
		public int eResult
		{
			get { return _eResult; }
			set { _eResult = value; }
		}

		/// <summary>
		/// Balance values are longs, while both result codes are ints.
		/// </summary>
		long _lBallance = (long)0;
		public long lBallance
		{
			get { return _lBallance; }
			set { _lBallance = value; }
		}

		/// <summary>
		/// A missing tag 2 leaves this field at its previous value, which is 0 on a fresh instance.
		/// A 0 here therefore looks the same whether the field was absent or sent as zero, and the
		/// same holds for lDiamondBalance on tag 3.
		/// </summary>
		int _eDiamondResult = (int)0;
		public int eDiamondResult
		{
			get { return _eDiamondResult; }
			set { _eDiamondResult = value; }
		}

		long _lDiamondBalance = (long)0;
		public long lDiamondBalance
		{
			get { return _lDiamondBalance; }
			set { _lDiamondBalance = value; }
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(eResult, 0);
			_os.Write(lBallance, 1);
			_os.Write(eDiamondResult, 2);
			_os.Write(lDiamondBalance, 3);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			eResult = _is.Read(eResult, 0, true);
			lBallance = _is.Read(lBallance, 1, true);
			eDiamondResult = _is.Read(eDiamondResult, 2, false);
			lDiamondBalance = _is.Read(lDiamondBalance, 3, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(eResult, "eResult");
			_ds.Display(lBallance, "lBallance");
			_ds.Display(eDiamondResult, "eDiamondResult");
			_ds.Display(lDiamondBalance, "lDiamondBalance");
		}

	}
}
