/*
 * Carries an int result code, an int coin cost and a long coin balance under tags 0 to 2, in that
 * order for writing, reading and display.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameClientProto
{
	public sealed class TMsgResponseInteract : JceStruct
	{
		public TMsgResponseInteract()
		{
		}
		int _iResult = (int)0;
		public int iResult
		{
			get{ return _iResult;}
			set{ _iResult = value;}
		}
		int _iCostCoin = (int)0;
		public int iCostCoin
		{
			get{ return _iCostCoin;}
			set{ _iCostCoin = value;}
		}
		long _lCoinBalance = (long)0;
		public long lCoinBalance
		{
			get{ return _lCoinBalance;}
			set{ _lCoinBalance = value;}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(iResult, 0);
			_os.Write(iCostCoin, 1);
			_os.Write(lCoinBalance, 2);
		}
		
		/// <summary>
		/// Only tag 0 is required. Tags 1 and 2 are optional, so a stream with just the result
		/// leaves cost and balance unchanged, which is 0 and 0 on a new instance.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			iResult = _is.Read(iResult, 0, true);
			iCostCoin = _is.Read(iCostCoin, 1, false);
			lCoinBalance = _is.Read(lCoinBalance, 2, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os,_level);
			_ds.Display(iResult, "iResult");
			_ds.Display(iCostCoin, "iCostCoin");
			_ds.Display(lCoinBalance, "lCoinBalance");
		}
	}
}
