/*
 * Carries two required shorts, a result id under tag 0 and a room id under tag 1, which are
 * written, read and printed in that order.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameClientProto
{
	public sealed class TMsgResponseHostStartGame : JceStruct
	{
		public TMsgResponseHostStartGame()
		{
		}
		short _nResultID = (short)0;
		public short nResultID
		{
			get{ return _nResultID;}
			set{ _nResultID = value;}
		}
		/// <summary>
		/// As a short, the room id ranges from -32768 to 32767.
		/// </summary>
		short _nRoomID = (short)0;
		public short nRoomID
		{
			get{ return _nRoomID;}
			set{ _nRoomID = value;}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(nResultID, 0);
			_os.Write(nRoomID, 1);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			// Both tags are required, so a missing tag makes the read fail instead of leaving 0.
			nResultID = _is.Read(nResultID, 0, true);
			nRoomID = _is.Read(nRoomID, 1, true);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os,_level);
			_ds.Display(nResultID, "nResultID");
			_ds.Display(nRoomID, "nRoomID");
		}
	}
}
