/*
 * Jce response struct pairing a result code at tag 0 with a long count at tag 1. Both tags are
 * required when read.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameTaskProto
{
	public sealed class GetTaskUnRcvFlagRsp : JceStruct
	{
		private int _iResult;
		private long _iUnRcvCount;
		
		public GetTaskUnRcvFlagRsp()
		{
		}
		
		public int iResult
		{
			get
			{
				return _iResult;
			}
			set
			{
				_iResult = value;
			}
		}

		public long iUnRcvCount
		{
			get
			{
				return _iUnRcvCount;
			}
			set
			{
				_iUnRcvCount = value;
			}
		}

		#region Serialization Methods

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iResult, 0);
			// The count is a long, so the stream's long overloads handle it on both write and
			// read.
			_os.Write(this.iUnRcvCount, 1);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			this.iResult = _is.Read(this.iResult, 0, true);
			this.iUnRcvCount = _is.Read(this.iUnRcvCount, 1, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.iResult, "iResult");
            _ds.Display(this.iUnRcvCount, "iUnRcvCount");
		}

		#endregion
	}
}
