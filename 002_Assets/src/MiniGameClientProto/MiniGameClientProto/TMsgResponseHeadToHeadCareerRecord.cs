/*
 * Carries a short result, a list of TCareerRecord, an int next start index and an int total count
 * under tags 0 to 3, all of them required on read.
 */
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace MiniGameClientProto
{
	public sealed class TMsgResponseHeadToHeadCareerRecord : JceStruct
	{
		public TMsgResponseHeadToHeadCareerRecord()
		{
		}
		short _nResult = (short)0;
		public short nResult
		{
			get{ return _nResult;}
			set{ _nResult = value;}
		}
		public List<TCareerRecord> vecCareerRecord {get; set;}
		/// <summary>
		/// Nothing in this type ties this index to iTotalCount or to the list length; each value is
		/// copied as received.
		/// </summary>
		int _iNextStartIndex = (int)0;
		public int iNextStartIndex
		{
			get{ return _iNextStartIndex;}
			set{ _iNextStartIndex = value;}
		}
		int _iTotalCount = (int)0;
		public int iTotalCount
		{
			get{ return _iTotalCount;}
			set{ _iTotalCount = value;}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(nResult, 0);
			_os.Write(vecCareerRecord, 1);
			_os.Write(iNextStartIndex, 2);
			_os.Write(iTotalCount, 3);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			nResult = _is.Read(nResult, 0, true);
			// Tag 1 is required, so an absent list makes the read fail rather than yielding an
			// empty list. The result is cast back from object.
			vecCareerRecord = (List<TCareerRecord>)_is.Read(vecCareerRecord, 1, true);
			iNextStartIndex = _is.Read(iNextStartIndex, 2, true);
			iTotalCount = _is.Read(iTotalCount, 3, true);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os,_level);
			_ds.Display(nResult, "nResult");
			_ds.Display(vecCareerRecord, "vecCareerRecord");
			_ds.Display(iNextStartIndex, "iNextStartIndex");
			_ds.Display(iTotalCount, "iTotalCount");
		}
	}
}
