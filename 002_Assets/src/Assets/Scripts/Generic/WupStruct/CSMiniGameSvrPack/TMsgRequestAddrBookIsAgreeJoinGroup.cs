/*
 * Carries only an int reply code under tag 0, read as optional. It lacks the group id that the
 * agree-join struct adds at tag 1.
 */
using Wup.Jce;
using System.Text;

namespace MiniGameClientProto
{
	public sealed class TMsgRequestAddrBookIsAgreeJoinGroup : JceStruct
	{
		
		private int _iReplyJoinGroup;
		
		public TMsgRequestAddrBookIsAgreeJoinGroup()
		{
		}
		
		///<summary>
		/// 0=同意，1=拒绝， 2=忽略
		///</summary>
		public int iReplyJoinGroup
		{
			get
			{
				return this._iReplyJoinGroup;
			}
			set
			{
				this._iReplyJoinGroup = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iReplyJoinGroup, 0);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			// An absent tag 0 leaves the code at its current value, which is 0 on a fresh
			// instance.
			this.iReplyJoinGroup = _is.Read(this.iReplyJoinGroup, 0, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.iReplyJoinGroup, "iReplyJoinGroup");
		}
		
	}
}
