/*
 * Response for the world rank list: a result code, a timestamp, rank lists keyed by an int, the
 * caller's own rank entry per key, and an optional total count. Fields map to tags 0 to 4, and
 * tags 0 to 3 are required on read.
 */
namespace MiniGameHttpProto
{
	using System.Collections.Generic;
	using System.Text;
	using Wup.Jce;

	public sealed class TGetWorldRankListResp : JceStruct {
		private int _eResult;

		public int eResult
		{
			get { return _eResult; }
			set { _eResult = value; }
		}

		private int _iTimeStamp;

		public int iTimeStamp
		{
			get { return _iTimeStamp; }
			set { _iTimeStamp = value; }
		}

		/// <summary>
		/// Both maps start null; each key in mapWorldRankList holds a list of TRankInfo, while
		/// mapSelfWorldRank holds a single TRankInfo per key.
		/// </summary>
		public Dictionary<int, List<TRankInfo>> mapWorldRankList { get; set; }

		public Dictionary<int, TRankInfo> mapSelfWorldRank { get; set; }

		private int _iTotalCount;

		public int iTotalCount
		{
			get { return _iTotalCount; }
			set { _iTotalCount = value; }
		}

		public TGetWorldRankListResp() {
		}

		public override void WriteTo(JceOutputStream _os) {
			_os.Write(eResult, 0);
			_os.Write(iTimeStamp, 1);
			_os.Write(mapWorldRankList, 2);
			_os.Write(mapSelfWorldRank, 3);
			_os.Write(iTotalCount, 4);
		}

		public override void ReadFrom(JceInputStream _is) {
			eResult = _is.Read(eResult, 0, true);
			iTimeStamp = _is.Read(iTimeStamp, 1, true);
			mapWorldRankList = (Dictionary<int, List<TRankInfo>>)_is.Read(mapWorldRankList, 2, true);
			mapSelfWorldRank = (Dictionary<int, TRankInfo>)_is.Read(mapSelfWorldRank, 3, true);
			// iTotalCount is optional, so a message without tag 4 leaves it at its current value.
			iTotalCount = _is.Read(iTotalCount, 4, false);
		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(eResult, "eResult");
			_ds.Display(iTimeStamp, "iTimeStamp");
			_ds.Display(mapWorldRankList, "mapWorldRankList");
			_ds.Display(mapSelfWorldRank, "mapSelfWorldRank");
			_ds.Display(iTotalCount, "iTotalCount");
		}
	}
}
