/*
 * Carries a single short result code under JCE tag 0: WriteTo serialises it, ReadFrom restores it
 * and Display prints it with its name as the label.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameClientProto
{
	public sealed class TMsgResponseAddrBookRetreatGroup : JceStruct
	{
		public TMsgResponseAddrBookRetreatGroup()
		{
		}
		short _nResut = (short)0;
		public short nResut
		{
			get{ return _nResut;}
			set{ _nResut = value;}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(nResut, 0);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			// The third argument marks tag 0 as required, so a stream without it makes the read
			// fail.
			nResut = _is.Read(nResut, 0, true);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os,_level);
			_ds.Display(nResut, "nResut");
		}
	}
}
