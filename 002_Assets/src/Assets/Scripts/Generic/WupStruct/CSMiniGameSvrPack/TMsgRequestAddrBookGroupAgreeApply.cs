/*
 * Carries a group id under tag 0, an applicant uin under tag 1 and a reply code under tag 2.
 * ReadFrom requires the first two tags but treats the reply code as optional.
 */
using Wup.Jce;
using System.Text;

namespace MiniGameClientProto
{
	public sealed class TMsgRequestAddrBookGroupAgreeApply : JceStruct
	{
		
		private int _iGroupId;
		
		private long _lUin;
		
		private int _iReplyJoinGroup;
		
		public TMsgRequestAddrBookGroupAgreeApply()
		{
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
		
		///<summary>
		/// 申请加入组的用户UIN
		///</summary>
		public long lUin
		{
			get
			{
				return this._lUin;
			}
			set
			{
				this._lUin = value;
			}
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
			_os.Write(this.iGroupId, 0);
			_os.Write(this.lUin, 1);
			_os.Write(this.iReplyJoinGroup, 2);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			this.iGroupId = _is.Read(this.iGroupId, 0, true);
			this.lUin = _is.Read(this.lUin, 1, true);
			// WriteTo writes tag 2 on every call, but a reader given a stream without it keeps its
			// current value. On a fresh instance that value is 0, which the property comment lists
			// as agree.
			this.iReplyJoinGroup = _is.Read(this.iReplyJoinGroup, 2, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.iGroupId, "iGroupId");
			_ds.Display(this.lUin, "lUin");
			_ds.Display(this.iReplyJoinGroup, "iReplyJoinGroup");
		}
		
	}
}
