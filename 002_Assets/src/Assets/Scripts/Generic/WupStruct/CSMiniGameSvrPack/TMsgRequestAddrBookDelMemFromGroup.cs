/*
 * Pairs an int group id under tag 0 with a 64-bit member uin under tag 1. ReadFrom requires both
 * tags.
 */
using Wup.Jce;
using System.Text;

namespace MiniGameClientProto
{
	public sealed class TMsgRequestAddrBookDelMemFromGroup : JceStruct
	{
		
		private int _iGroupId;
		
		private long _lMemberUin;
		
		public TMsgRequestAddrBookDelMemFromGroup()
		{
		}
		
		///<summary>
		/// 组ID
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
		/// 被移除的成员UIN
		///</summary>
		public long lMemberUin
		{
			get
			{
				return this._lMemberUin;
			}
			set
			{
				this._lMemberUin = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			// The group id is an int here, while the friend-retreat struct in this set carries its
			// group id as a long.
			_os.Write(this.iGroupId, 0);
			_os.Write(this.lMemberUin, 1);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			this.iGroupId = _is.Read(this.iGroupId, 0, true);
			this.lMemberUin = _is.Read(this.lMemberUin, 1, true);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.iGroupId, "iGroupId");
			_ds.Display(this.lMemberUin, "lMemberUin");
		}
		
	}
}
