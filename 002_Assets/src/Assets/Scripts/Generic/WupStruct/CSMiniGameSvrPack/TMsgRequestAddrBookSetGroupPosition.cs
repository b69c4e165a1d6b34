/*
 * Carries a member uin under tag 0, a position code under tag 1 and an int group id under tag 3,
 * with tag 2 unused. ReadFrom requires all three tags.
 */
using Wup.Jce;
using System.Text;

namespace MiniGameClientProto
{
	public sealed class TMsgRequestAddrBookSetGroupPosition : JceStruct
	{
		
		private long _lMemberUin;
		
		private int _iMemberPosition;
		
		private int _iGroupId;
		
		public TMsgRequestAddrBookSetGroupPosition()
		{
		}
		
		///<summary>
		/// 成员的UIN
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
		
		///<summary>
		/// 组职位 1组长  0组员
		///</summary>
		public int iMemberPosition
		{
			get
			{
				return this._iMemberPosition;
			}
			set
			{
				// The setter stores any int. Only 1 and 0 are documented, and nothing here rejects
				// other values.
				this._iMemberPosition = value;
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
			_os.Write(this.lMemberUin, 0);
			_os.Write(this.iMemberPosition, 1);
			// The group id sits at tag 3 rather than 2, and ReadFrom reads it from 3 as well.
			// Declaration order does not decide the tag numbers.
			_os.Write(this.iGroupId, 3);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			this.lMemberUin = _is.Read(this.lMemberUin, 0, true);
			this.iMemberPosition = _is.Read(this.iMemberPosition, 1, true);
			this.iGroupId = _is.Read(this.iGroupId, 3, true);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.lMemberUin, "lMemberUin");
			_ds.Display(this.iMemberPosition, "iMemberPosition");
			_ds.Display(this.iGroupId, "iGroupId");
		}
		
	}
}
