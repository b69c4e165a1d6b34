/*
 * Request for a page of a world rank list, holding the caller's TUid, a game id, a rank type, a
 * timestamp, and an optional begin index and count. WriteTo emits tags 0 to 5 in ascending order
 * and ReadFrom reads them back in that same order. Display prints each field by name for logging.
 */
namespace MiniGameHttpProto
{
	using System.Text;
	using Wup.Jce;

	public sealed class TGetWorldRankListReq : JceStruct {
		public TUid stUid { get; set; }

		private int _iGameId;

		public int iGameId
		{
			get { return _iGameId; }
			set { _iGameId = value; }
		}

		private short _shReqRankType;

		public short shReqRankType
		{
			get { return _shReqRankType; }
			set { _shReqRankType = value; }
		}

		private int _iTimeStamp;

		public int iTimeStamp
		{
			get { return _iTimeStamp; }
			set { _iTimeStamp = value; }
		}

		private int _iBeginIdx;

		public int iBeginIdx
		{
			get { return _iBeginIdx; }
			set { _iBeginIdx = value; }
		}

		private int _iCount;

		public int iCount
		{
			get { return _iCount; }
			set { _iCount = value; }
		}

		public TGetWorldRankListReq() {
		}

		public override void WriteTo(JceOutputStream _os) {
			_os.Write(stUid, 0);
			_os.Write(iGameId, 1);
			_os.Write(shReqRankType, 2);
			_os.Write(iTimeStamp, 3);
			_os.Write(iBeginIdx, 4);
			_os.Write(iCount, 5);
		}

		public override void ReadFrom(JceInputStream _is) {
			stUid = (TUid)_is.Read(stUid, 0, true);
			iGameId = _is.Read(iGameId, 1, true);
			shReqRankType = _is.Read(shReqRankType, 2, true);
			iTimeStamp = _is.Read(iTimeStamp, 3, true);
			// Tags 4 and 5 are read with the required flag false, so a stream that ends after tag
			// 3 still decodes; the fields then keep the values passed in, which are zero on a
			// fresh object.
			iBeginIdx = _is.Read(iBeginIdx, 4, false);
			iCount = _is.Read(iCount, 5, false);
		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(stUid, "stUid");
			_ds.Display(iGameId, "iGameId");
			_ds.Display(shReqRankType, "shReqRankType");
			_ds.Display(iTimeStamp, "iTimeStamp");
			_ds.Display(iBeginIdx, "iBeginIdx");
			_ds.Display(iCount, "iCount");
		}
	}
}
