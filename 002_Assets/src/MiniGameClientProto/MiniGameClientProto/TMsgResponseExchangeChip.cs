/*
 * Carries one short result id under tag 0, written by WriteTo, read back by ReadFrom and printed
 * by Display with its name as the label.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameClientProto
{
	public sealed class TMsgResponseExchangeChip : JceStruct
	{
		public TMsgResponseExchangeChip()
		{
		}
		short _nResultID = (short)0;
		public short nResultID
		{
			get{ return _nResultID;}
			set{ _nResultID = value;}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(nResultID, 0);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			// Tag 0 is required, so the stream must contain it for the read to succeed.
			nResultID = _is.Read(nResultID, 0, true);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os,_level);
			_ds.Display(nResultID, "nResultID");
		}
	}
}
