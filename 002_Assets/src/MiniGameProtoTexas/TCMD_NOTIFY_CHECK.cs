/*
 * Notice of a check, holding a result code, the chair number and the next action, all required. It
 * has no bet field, so the next action sits at tag 2 rather than tag 3 as in the bet and call
 * notices.
 */
using System.Text;
using Wup.Jce;
namespace MiniGameProtoTexas
{
	public sealed class TCMD_NOTIFY_CHECK : JceStruct
	{
		public TCMD_NOTIFY_CHECK()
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
		
		public TNextAction stNextAction
		{
			get;
			set;
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(nResult, 0);
			_os.Write(nChair, 1);
			_os.Write(stNextAction, 2);
		}
		
		
		public override void ReadFrom(JceInputStream _is)
		{
			nResult = (int) _is.Read(nResult, 0, true);
			nChair = (int) _is.Read(nChair, 1, true);
			// Tag 2 here must match WriteTo. Using tag 3, as in the bet notice, would read the
			// wrong slot.
			stNextAction = (TNextAction) _is.Read(stNextAction, 2, true);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(nResult, "nResult");
			_ds.Display(nChair, "nChair");
			_ds.Display(stNextAction, "stNextAction");
		}
		
		private int _nResult;
		private int _nChair;
	}
}
