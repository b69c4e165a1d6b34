/*
 * Carries a short result id, a short game id, a short total count and a list of TRoomInfo under
 * tags 0 to 3, all of them required when read.
 */
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace MiniGameClientProto
{
	public sealed class TMsgResponseListRoom : JceStruct
	{
		public TMsgResponseListRoom()
		{
		}
		short _nResultID = (short)0;
		public short nResultID
		{
			get{ return _nResultID;}
			set{ _nResultID = value;}
		}
		short _nGameID = (short)0;
		public short nGameID
		{
			get{ return _nGameID;}
			set{ _nGameID = value;}
		}
		/// <summary>
		/// The count is copied as received, and nothing in this type compares it with the number of
		/// entries in vecRoomList.
		/// </summary>
		short _nTotalNum = (short)0;
		public short nTotalNum
		{
			get{ return _nTotalNum;}
			set{ _nTotalNum = value;}
		}
		public List<TRoomInfo> vecRoomList {get; set;}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(nResultID, 0);
			_os.Write(nGameID, 1);
			_os.Write(nTotalNum, 2);
			_os.Write(vecRoomList, 3);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			nResultID = _is.Read(nResultID, 0, true);
			nGameID = _is.Read(nGameID, 1, true);
			nTotalNum = _is.Read(nTotalNum, 2, true);
			// The list comes back as an object and is cast to List<TRoomInfo>. An absent tag 3
			// makes the read fail rather than yielding an empty list.
			vecRoomList = (List<TRoomInfo>)_is.Read(vecRoomList, 3, true);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os,_level);
			_ds.Display(nResultID, "nResultID");
			_ds.Display(nGameID, "nGameID");
			_ds.Display(nTotalNum, "nTotalNum");
			_ds.Display(vecRoomList, "vecRoomList");
		}
	}
}
