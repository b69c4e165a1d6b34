/*
 * Jce request struct carrying a task uid at tag 0 and an md5 string at tag 1. Both tags are
 * required when read.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameTaskProto
{
	public sealed class GetTaskProgressReq : JceStruct
	{
		private string _sMd5 = string.Empty;
		
		public GetTaskProgressReq()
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

		public string sMd5
		{
			get
			{
				return _sMd5;
			}
			set
			{
				_sMd5 = value;
			}
		}

		#region Serialization Methods

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.uid, 0);
			_os.Write(this.sMd5, 1);
		}

		public override void ReadFrom(JceInputStream _is)
		{
            this.uid = (TUid)_is.Read(this.uid, 0, true);
			this.sMd5 = _is.Read(this.sMd5, 1, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.uid, "uid");
            _ds.Display(this.sMd5, "sMd5");
		}

		#endregion
	}
}
