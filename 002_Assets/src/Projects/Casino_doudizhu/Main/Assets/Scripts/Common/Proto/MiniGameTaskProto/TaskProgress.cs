/*
 * Jce struct reporting one task's progress: the task id, current and target values as longs, and
 * an integer status, under required tags 0 to 3. It is the element type of
 * GetTaskProgressRsp.vProList.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameTaskProto
{
	public sealed class TaskProgress : JceStruct
	{
		private long _iTaskId;
		private long _lProgressValue;
		private long _lTargetValue;
		private int _iStatus;
		
		public TaskProgress()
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

		public long lProgressValue
		{
			get
			{
				return _lProgressValue;
			}
			set
			{
				_lProgressValue = value;
			}
		}

		public long lTargetValue
		{
			get
			{
				return _lTargetValue;
			}
			set
			{
				_lTargetValue = value;
			}
		}

		public int iStatus
		{
			get
			{
				return _iStatus;
			}
			set
			{
				_iStatus = value;
			}
		}

		#region Serialization Methods

		/// <summary>
		/// This tag order must stay in step with ReadFrom and Display, which walk the same four
		/// fields in the same sequence.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iTaskId, 0);
			_os.Write(this.lProgressValue, 1);
			_os.Write(this.lTargetValue, 2);
			_os.Write(this.iStatus, 3);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			this.iTaskId = _is.Read(this.iTaskId, 0, true);
			this.lProgressValue = _is.Read(this.lProgressValue, 1, true);
			this.lTargetValue = _is.Read(this.lTargetValue, 2, true);
			this.iStatus = _is.Read(this.iStatus, 3, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.iTaskId, "iTaskId");
            _ds.Display(this.lProgressValue, "lProgressValue");
            _ds.Display(this.lTargetValue, "lTargetValue");
            _ds.Display(this.iStatus, "iStatus");
		}

		#endregion
	}
}
