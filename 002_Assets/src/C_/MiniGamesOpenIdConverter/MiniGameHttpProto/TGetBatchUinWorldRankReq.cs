/*
 * Request that bundles a vecUin list with a game id, a rank type and a timestamp for one
 * world-rank query. It is serialized as a Jce struct, and tags 0 to 4 must stay the same in
 * WriteTo and ReadFrom.
 */
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace MiniGameHttpProto
{
	/// <summary>
	/// 打包获取多个uin的世界排行列表
	/// </summary>
	public sealed class TGetBatchUinWorldRankReq : JceStruct
	{
		public TGetBatchUinWorldRankReq()
		{
		}

		public TUid stUid { get; set; }

		int _iGameId = (int)0;
		public int iGameId
		{
			get { return _iGameId; }
			set { _iGameId = value; }
		}

		short _shReqRankType = (short)0;
		public short shReqRankType
		{
			get { return _shReqRankType; }
			set { _shReqRankType = value; }
		}

		public List<long> vecUin { get; set; }

		int _iTimeStamp = (int)0;
		public int iTimeStamp
		{
			get { return _iTimeStamp; }
			set { _iTimeStamp = value; }
		}

		public override void WriteTo(JceOutputStream _os)
		{
			// The JceStruct cast selects the nested-struct overload of Write for the TUid.
			_os.Write((JceStruct)stUid, 0);
			_os.Write(iGameId, 1);
			_os.Write(shReqRankType, 2);
			_os.Write((object)vecUin, 3);
			_os.Write(iTimeStamp, 4);
		}

		/// <summary>
		/// Every field is read with the required flag set to true. A stream that lacks any of tags
		/// 0 to 4 is treated as an error and does not fall back to the defaults.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			stUid = (TUid)_is.Read(stUid, 0, true);
			iGameId = _is.Read(iGameId, 1, true);
			shReqRankType = _is.Read(shReqRankType, 2, true);
			vecUin = (List<long>)_is.Read(vecUin, 3, true);
			iTimeStamp = _is.Read(iTimeStamp, 4, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(stUid, "stUid");
			_ds.Display(iGameId, "iGameId");
			_ds.Display(shReqRankType, "shReqRankType");
			_ds.Display(vecUin, "vecUin");
			_ds.Display(iTimeStamp, "iTimeStamp");
		}

	}
}
