/*
 * Jce request struct whose only field is a task uid under required tag 0.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameTaskProto
{
	public sealed class GetTaskUnRcvFlagReq : JceStruct
	{
		public GetTaskUnRcvFlagReq()
		{
		}
		
		/// <summary>
		/// Null until assigned, since it has no initializer.
		/// </summary>
		public TUid uid
		{
			get;
			set;
		}

		#region Serialization Methods

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.uid, 0);
		}

		public override void ReadFrom(JceInputStream _is)
		{
            this.uid = (TUid)_is.Read(this.uid, 0, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.uid, "uid");
		}

		#endregion
	}
}
