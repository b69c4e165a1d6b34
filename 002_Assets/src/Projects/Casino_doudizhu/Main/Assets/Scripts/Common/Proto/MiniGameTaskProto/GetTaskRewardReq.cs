/*
 * Jce request struct naming a task by its long id, together with a task uid. They sit under tags 1
 * and 0, both required when read.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameTaskProto
{
	public sealed class GetTaskRewardReq : JceStruct
	{
		private long _iTaskId;
		
		public GetTaskRewardReq()
		{
		}
		
		/// <summary>
		/// No initializer, so uid is null until a caller assigns it.
		/// </summary>
		public TUid uid
		{
			get;
			set;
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

		#region Serialization Methods

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.uid, 0);
			_os.Write(this.iTaskId, 1);
		}

		public override void ReadFrom(JceInputStream _is)
		{
            this.uid = (TUid)_is.Read(this.uid, 0, true);
			this.iTaskId = _is.Read(this.iTaskId, 1, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.uid, "uid");
            _ds.Display(this.iTaskId, "iTaskId");
		}

		#endregion
	}
}
