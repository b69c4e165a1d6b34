/*
 * Deal notice that carries only an int result code, as required Jce tag 0.
 */
using System.Text;
using Wup.Jce;
namespace MiniGameProtoTexas
{
	public sealed class TCMD_NOTIFY_DEAL : JceStruct
	{
		public TCMD_NOTIFY_DEAL()
		{
		}
		
		public int nResult
		{
			get
			{
				return _nResult;
			}
			set
			{
				_nResult = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(nResult, 0);
		}
		
		
		public override void ReadFrom(JceInputStream _is)
		{
			// The tag is required, so a stream lacking tag 0 fails to decode instead of leaving
			// nResult at 0.
			nResult = (int) _is.Read(nResult, 0, true);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(nResult, "nResult");
		}
		
		private int _nResult;
	}
}
