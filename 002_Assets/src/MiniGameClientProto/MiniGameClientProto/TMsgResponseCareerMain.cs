/*
 * Carries a result code, game and round totals, and per-game and per-round maximum profits,
 * encoded as tags 0 to 4 in declaration order. WriteTo and ReadFrom must agree on every tag
 * number, and Display prints the same five fields by name.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameClientProto
{
	public sealed class TMsgResponseCareerMain : JceStruct
	{
		public TMsgResponseCareerMain()
		{
		}
		short _nResult = (short)0;
		public short nResult
		{
			get{ return _nResult;}
			set{ _nResult = value;}
		}
		int _iTotalGameCount = (int)0;
		public int iTotalGameCount
		{
			get{ return _iTotalGameCount;}
			set{ _iTotalGameCount = value;}
		}
		/// <summary>
		/// The C# types pick the Write and Read overloads, so changing a field from long to int
		/// would change how that tag is encoded.
		/// </summary>
		long _lMaxProfitPerGame = (long)0;
		public long lMaxProfitPerGame
		{
			get{ return _lMaxProfitPerGame;}
			set{ _lMaxProfitPerGame = value;}
		}
		int _iTotalRoundCount = (int)0;
		public int iTotalRoundCount
		{
			get{ return _iTotalRoundCount;}
			set{ _iTotalRoundCount = value;}
		}
		long _lMaxProfitPerRound = (long)0;
		public long lMaxProfitPerRound
		{
			get{ return _lMaxProfitPerRound;}
			set{ _lMaxProfitPerRound = value;}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(nResult, 0);
			_os.Write(iTotalGameCount, 1);
			_os.Write(lMaxProfitPerGame, 2);
			_os.Write(iTotalRoundCount, 3);
			_os.Write(lMaxProfitPerRound, 4);
		}
		
		/// <summary>
		/// Every field is read with the required flag set, so no field falls back to its zero
		/// default; a stream missing any of tags 0 to 4 makes the read fail.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			nResult = _is.Read(nResult, 0, true);
			iTotalGameCount = _is.Read(iTotalGameCount, 1, true);
			lMaxProfitPerGame = _is.Read(lMaxProfitPerGame, 2, true);
			iTotalRoundCount = _is.Read(iTotalRoundCount, 3, true);
			lMaxProfitPerRound = _is.Read(lMaxProfitPerRound, 4, true);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os,_level);
			_ds.Display(nResult, "nResult");
			_ds.Display(iTotalGameCount, "iTotalGameCount");
			_ds.Display(lMaxProfitPerGame, "lMaxProfitPerGame");
			_ds.Display(iTotalRoundCount, "iTotalRoundCount");
			_ds.Display(lMaxProfitPerRound, "lMaxProfitPerRound");
		}
	}
}
