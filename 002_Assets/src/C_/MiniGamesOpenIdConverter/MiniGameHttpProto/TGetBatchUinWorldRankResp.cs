/*
 * Response to the batch world-rank request, exchanged as a Jce struct. It holds a result code, a
 * timestamp and a map from an int key to lists of TRankInfo.
 */
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace MiniGameHttpProto
{
	public sealed class TGetBatchUinWorldRankResp : JceStruct
	{
		public TGetBatchUinWorldRankResp()
		{
		}

		int _eResult = (int)0;
		public int eResult
		{
			get { return _eResult; }
			set { _eResult = value; }
		}

		public Dictionary<int, List<TRankInfo>> mapWorldRankList { get; set; }

		int _iTimeStamp = (int)0;
		public int iTimeStamp
		{
			get { return _iTimeStamp; }
			set { _iTimeStamp = value; }
		}

		/// <summary>
		/// Wire tags follow these calls, not the order the properties are declared in. iTimeStamp
		/// is tag 1 and the map is tag 2, and ReadFrom reads them the same way.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(eResult, 0);
			_os.Write(iTimeStamp, 1);
			// The IDictionary cast picks the map overload of Write.
			_os.Write((System.Collections.IDictionary)mapWorldRankList, 2);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			eResult = _is.Read(eResult, 0, true);
			iTimeStamp = _is.Read(iTimeStamp, 1, true);
			mapWorldRankList = (Dictionary<int, List<TRankInfo>>)_is.Read(mapWorldRankList, 2, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(eResult, "eResult");
			_ds.Display(iTimeStamp, "iTimeStamp");
			_ds.Display(mapWorldRankList, "mapWorldRankList");
		}
	}

}
