/*
 * Carries an int reply code under tag 0 and an int group id under tag 1, and both are optional
 * when read.
 */
using Wup.Jce;
using System.Text;

namespace MiniGameClientProto
{
	public sealed class TMsgRequestAddrBookAgreeJoinGroup : JceStruct
	{
		
		private int _iReplyJoinGroup;
		
		private int _iGroupId;
		
		public TMsgRequestAddrBookAgreeJoinGroup()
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
			// The setter stores any int, so a value outside the three documented codes goes to the
			// stream unchanged.
			set
			{
				this._iReplyJoinGroup = value;
			}
		}
		
		///<summary>
		/// 组Id
		///</summary>
		public int iGroupId
		{
			get
			{
				return this._iGroupId;
			}
			set
			{
				this._iGroupId = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iReplyJoinGroup, 0);
			_os.Write(this.iGroupId, 1);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			// Both tags are optional. A stream without tag 0 leaves iReplyJoinGroup at its current
			// value, which is 0 on a fresh instance, and the property comment lists 0 as agree.
			this.iReplyJoinGroup = _is.Read(this.iReplyJoinGroup, 0, false);
			this.iGroupId = _is.Read(this.iGroupId, 1, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.iReplyJoinGroup, "iReplyJoinGroup");
			_ds.Display(this.iGroupId, "iGroupId");
		}
		
	}
}
