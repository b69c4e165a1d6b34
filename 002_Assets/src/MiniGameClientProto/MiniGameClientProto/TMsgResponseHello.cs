/*
 * Carries a short result id under tag 0 and an int time value under tag 1. Both are required on
 * read, are written in tag order and are printed by Display.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameClientProto
{
	public sealed class TMsgResponseHello : JceStruct
	{
		public TMsgResponseHello()
		{
		}
		short _nResultID = (short)0;
		public short nResultID
		{
			get{ return _nResultID;}
			set{ _nResultID = value;}
		}
		/// <summary>
		/// Because this field is an int, it cannot hold values above Int32.MaxValue.
		/// </summary>
		int _iTime = (int)0;
		public int iTime
		{
			get{ return _iTime;}
			set{ _iTime = value;}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(nResultID, 0);
			_os.Write(iTime, 1);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			nResultID = _is.Read(nResultID, 0, true);
			iTime = _is.Read(iTime, 1, true);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os,_level);
			_ds.Display(nResultID, "nResultID");
			_ds.Display(iTime, "iTime");
		}
	}
}
