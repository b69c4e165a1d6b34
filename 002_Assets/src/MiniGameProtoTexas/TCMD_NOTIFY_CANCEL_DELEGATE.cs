/*
 * Cancel-delegate notice that carries only a chair number, as required Jce tag 0.
 */
using System.Text;
using Wup.Jce;
namespace MiniGameProtoTexas
{
	public sealed class TCMD_NOTIFY_CANCEL_DELEGATE : JceStruct
	{
		public TCMD_NOTIFY_CANCEL_DELEGATE()
		{
		}
		
		public int nChair
		{
			get
			{
				return _nChair;
			}
			set
			{
				_nChair = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(nChair, 0);
		}
		
		
		public override void ReadFrom(JceInputStream _is)
		{
			// A stream without tag 0 fails to decode rather than yielding chair 0.
			nChair = (int) _is.Read(nChair, 0, true);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(nChair, "nChair");
		}
		
		private int _nChair;
	}
}
