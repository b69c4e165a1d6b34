/*
 * Jce response struct holding a task id at tag 0 and a result code at tag 1. Both tags are
 * required when read, and Display prints them in that order.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameTaskProto
{
	public sealed class GetTaskRewardRsp : JceStruct
	{
		private long _iTaskId;
		private int _iResult;
		
		public GetTaskRewardRsp()
		{
		}
		
		public long iTaskId
		{
			get
			{
				return _iTaskId;
			}
			set
			{
				_iTaskId = value;
			}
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

		#region Serialization Methods

		/// <summary>
		/// Unlike the other task responses, which put iResult at tag 0, this one writes the task id
		/// first.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iTaskId, 0);
			_os.Write(this.iResult, 1);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			this.iTaskId = _is.Read(this.iTaskId, 0, true);
			this.iResult = _is.Read(this.iResult, 1, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.iTaskId, "iTaskId");
            _ds.Display(this.iResult, "iResult");
		}

		#endregion
	}
}
