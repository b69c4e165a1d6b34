/*
 * Carries a result id, the room, table and seat ids as shorts, a reason string, a nested
 * TTableInfo and an int sequence, under tags 0 to 6. WriteTo and ReadFrom use identical tag
 * numbers, and Display prints all seven fields by name.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameClientProto
{
	public sealed class TMsgResponseChallenge : JceStruct
	{
		public TMsgResponseChallenge()
		{
		}
		short _nResultID = (short)0;
		public short nResultID
		{
			get{ return _nResultID;}
			set{ _nResultID = value;}
		}
		short _nRoomID = (short)0;
		public short nRoomID
		{
			get{ return _nRoomID;}
			set{ _nRoomID = value;}
		}
		short _nTableID = (short)0;
		public short nTableID
		{
			get{ return _nTableID;}
			set{ _nTableID = value;}
		}
		short _nSeatID = (short)0;
		public short nSeatID
		{
			get{ return _nSeatID;}
			set{ _nSeatID = value;}
		}
		string _strReason = string.Empty;
		public string strReason
		{
			get{ return _strReason;}
			set{ _strReason = value;}
		}
		/// <summary>
		/// The property starts null, since it has no initialiser. ReadFrom casts the object
		/// returned for tag 5 back to TTableInfo.
		/// </summary>
		public TTableInfo stTableInfo {get; set;}
		int _iSequence = (int)0;
		public int iSequence
		{
			get{ return _iSequence;}
			set{ _iSequence = value;}
		}
		/// <summary>
		/// A new field needs an unused tag number, and that number must be the same in WriteTo and
		/// in ReadFrom.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(nResultID, 0);
			_os.Write(nRoomID, 1);
			_os.Write(nTableID, 2);
			_os.Write(nSeatID, 3);
			_os.Write(strReason, 4);
			_os.Write(stTableInfo, 5);
			_os.Write(iSequence, 6);
		}
		
		/// <summary>
		/// All seven tags are required, so a stream missing any of them, including the nested table
		/// info, cannot be read into this type.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			nResultID = _is.Read(nResultID, 0, true);
			nRoomID = _is.Read(nRoomID, 1, true);
			nTableID = _is.Read(nTableID, 2, true);
			nSeatID = _is.Read(nSeatID, 3, true);
			strReason = _is.Read(strReason, 4, true);
			stTableInfo = (TTableInfo)_is.Read(stTableInfo, 5, true);
			iSequence = _is.Read(iSequence, 6, true);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os,_level);
			_ds.Display(nResultID, "nResultID");
			_ds.Display(nRoomID, "nRoomID");
			_ds.Display(nTableID, "nTableID");
			_ds.Display(nSeatID, "nSeatID");
			_ds.Display(strReason, "strReason");
			_ds.Display(stTableInfo, "stTableInfo");
			_ds.Display(iSequence, "iSequence");
		}
	}
}
