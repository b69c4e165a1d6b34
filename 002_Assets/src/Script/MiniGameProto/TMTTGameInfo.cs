/*
 * Holds MTT counters: join count, reward count and total reward coins, and counts for first,
 * second and third. It also holds weekly reward coins and rank, a list of best rewards, and a
 * weekly score with its rank. Fields 0 to 5 are required on read and 6 to 10 optional, so a sender
 * that stops at tag 5 still decodes, leaving the weekly fields at their current values.
 */
namespace MiniGameHttpProto
{
	using System.Collections.Generic;
	using System.Text;
	using Wup.Jce;

	public sealed class TMTTGameInfo : JceStruct {
		private int _iMTTJoinCount;

		public int iMTTJoinCount
		{
			get { return _iMTTJoinCount; }
			set { _iMTTJoinCount = value; }
		}

		private int _iRewardCount;

		public int iRewardCount
		{
			get { return _iRewardCount; }
			set { _iRewardCount = value; }
		}

		/// <summary>
		/// Coin totals and the weekly score use long, so they are carried as 64-bit values, while
		/// counts and ranks are int.
		/// </summary>
		private long _lRewardTotalCoin;

		public long lRewardTotalCoin
		{
			get { return _lRewardTotalCoin; }
			set { _lRewardTotalCoin = value; }
		}

		private int _iMTTFirstNum;

		public int iMTTFirstNum
		{
			get { return _iMTTFirstNum; }
			set { _iMTTFirstNum = value; }
		}

		private int _iMTTSecondNum;

		public int iMTTSecondNum
		{
			get { return _iMTTSecondNum; }
			set { _iMTTSecondNum = value; }
		}

		private int _iMTTThirdNum;

		public int iMTTThirdNum
		{
			get { return _iMTTThirdNum; }
			set { _iMTTThirdNum = value; }
		}

		private long _lWeekRewardCoin;

		public long lWeekRewardCoin
		{
			get { return _lWeekRewardCoin; }
			set { _lWeekRewardCoin = value; }
		}

		private int _iWeekRewardRank;

		public int iWeekRewardRank
		{
			get { return _iWeekRewardRank; }
			set { _iWeekRewardRank = value; }
		}

		/// <summary>
		/// List of TMTTRewardInfo entries, each serialized as a nested struct under tag 8; it
		/// starts null.
		/// </summary>
		public List<TMTTRewardInfo> vecBestRewardList { get; set; }

		private long _lWeekMttScore;

		public long lWeekMttScore
		{
			get { return _lWeekMttScore; }
			set { _lWeekMttScore = value; }
		}

		private int _iWeekMttScoreRank;

		public int iWeekMttScoreRank
		{
			get { return _iWeekMttScoreRank; }
			set { _iWeekMttScoreRank = value; }
		}

		public TMTTGameInfo() {
		}

		/// <summary>
		/// Tags run 0 to 10 in ascending order, and ReadFrom reads them in the same order. Any
		/// added field needs a new, higher tag that no existing field uses.
		/// </summary>
		public override void WriteTo(JceOutputStream _os) {
			_os.Write(iMTTJoinCount, 0);
			_os.Write(iRewardCount, 1);
			_os.Write(lRewardTotalCoin, 2);
			_os.Write(iMTTFirstNum, 3);
			_os.Write(iMTTSecondNum, 4);
			_os.Write(iMTTThirdNum, 5);
			_os.Write(lWeekRewardCoin, 6);
			_os.Write(iWeekRewardRank, 7);
			_os.Write(vecBestRewardList, 8);
			_os.Write(lWeekMttScore, 9);
			_os.Write(iWeekMttScoreRank, 10);
		}

		public override void ReadFrom(JceInputStream _is) {
			iMTTJoinCount = _is.Read(iMTTJoinCount, 0, true);
			iRewardCount = _is.Read(iRewardCount, 1, true);
			lRewardTotalCoin = _is.Read(lRewardTotalCoin, 2, true);
			iMTTFirstNum = _is.Read(iMTTFirstNum, 3, true);
			iMTTSecondNum = _is.Read(iMTTSecondNum, 4, true);
			iMTTThirdNum = _is.Read(iMTTThirdNum, 5, true);
			// From here on the required flag is false: a stream with only tags 0 to 5 decodes, and
			// lWeekRewardCoin through iWeekMttScoreRank keep the values passed in.
			lWeekRewardCoin = _is.Read(lWeekRewardCoin, 6, false);
			iWeekRewardRank = _is.Read(iWeekRewardRank, 7, false);
			vecBestRewardList = (List<TMTTRewardInfo>)_is.Read(vecBestRewardList, 8, false);
			lWeekMttScore = _is.Read(lWeekMttScore, 9, false);
			iWeekMttScoreRank = _is.Read(iWeekMttScoreRank, 10, false);
		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iMTTJoinCount, "iMTTJoinCount");
			_ds.Display(iRewardCount, "iRewardCount");
			_ds.Display(lRewardTotalCoin, "lRewardTotalCoin");
			_ds.Display(iMTTFirstNum, "iMTTFirstNum");
			_ds.Display(iMTTSecondNum, "iMTTSecondNum");
			_ds.Display(iMTTThirdNum, "iMTTThirdNum");
			_ds.Display(lWeekRewardCoin, "lWeekRewardCoin");
			_ds.Display(iWeekRewardRank, "iWeekRewardRank");
			_ds.Display(vecBestRewardList, "vecBestRewardList");
			_ds.Display(lWeekMttScore, "lWeekMttScore");
			_ds.Display(iWeekMttScoreRank, "iWeekMttScoreRank");
		}
	}
}
