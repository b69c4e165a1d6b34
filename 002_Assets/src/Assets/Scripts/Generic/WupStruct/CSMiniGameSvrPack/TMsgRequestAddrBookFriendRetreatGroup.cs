/*
 * Serializes one group id under tag 0, which is required on read. Unlike the plain retreat struct
 * in this set, the id here is a 64-bit long, so values beyond the int range fit only in this
 * struct.
 */
using Wup.Jce;
using System.Text;

namespace MiniGameClientProto
{
	public sealed class TMsgRequestAddrBookFriendRetreatGroup : JceStruct
	{
		
		private long _lGroupID;
		
		public TMsgRequestAddrBookFriendRetreatGroup()
		{
		}
		
		///<summary>
		/// 组ID
		///</summary>
		public long lGroupID
		{
			get
			{
				return this._lGroupID;
			}
			set
			{
				this._lGroupID = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.lGroupID, 0);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			this.lGroupID = _is.Read(this.lGroupID, 0, true);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.lGroupID, "lGroupID");
		}
		
	}
}
