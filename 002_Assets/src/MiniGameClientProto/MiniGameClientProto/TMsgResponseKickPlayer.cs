/*
 * Carries a short result id, an int iKickedUin and a reason string under tags 0 to 2. All three
 * are required on read and printed by Display.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameClientProto
{
	public sealed class TMsgResponseKickPlayer : JceStruct
	{
		public TMsgResponseKickPlayer()
		{
		}
		short _nResultID = (short)0;
		public short nResultID
		{
			get{ return _nResultID;}
			set{ _nResultID = value;}
		}
		int _iKickedUin = (int)0;
		public int iKickedUin
		{
			get{ return _iKickedUin;}
			set{ _iKickedUin = value;}
		}
		string _strReason = string.Empty;
		public string strReason
		{
			get{ return _strReason;}
			set{ _strReason = value;}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(nResultID, 0);
			_os.Write(iKickedUin, 1);
			_os.Write(strReason, 2);
		}
		
		/// <summary>
		/// Each field is required, so the reason string must be present even when it is empty. Its
		/// initial value of string.Empty only serves as the default passed into the read.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			nResultID = _is.Read(nResultID, 0, true);
			iKickedUin = _is.Read(iKickedUin, 1, true);
			strReason = _is.Read(strReason, 2, true);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os,_level);
			_ds.Display(nResultID, "nResultID");
			_ds.Display(iKickedUin, "iKickedUin");
			_ds.Display(strReason, "strReason");
		}
	}
}
