/*
 * Sends an int reply code under tag 0 and a target uin under tag 1. ReadFrom marks both tags as
 * required.
 */
using Wup.Jce;
using System.Text;

namespace MiniGameClientProto
{
	public sealed class TMsgRequestAddrBookAgreeAddFriendToList : JceStruct
	{
		
		private int _iType;
		
		private long _lUin;
		
		public TMsgRequestAddrBookAgreeAddFriendToList()
		{
		}
		
		///<summary>
		/// 0: 拒绝 1:同意 
		///</summary>
		public int iType
		{
			get
			{
				return this._iType;
			}
			// The setter stores any int. Only the values named in the property comment have a
			// documented meaning, and nothing here rejects other values.
			set
			{
				this._iType = value;
			}
		}
		
		///<summary>
		/// 用户UIN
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
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iType, 0);
			_os.Write(this.lUin, 1);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			this.iType = _is.Read(this.iType, 0, true);
			this.lUin = _is.Read(this.lUin, 1, true);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.iType, "iType");
			_ds.Display(this.lUin, "lUin");
		}
		
	}
}
