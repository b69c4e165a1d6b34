/*
 * Has the same layout as the add-to-group struct: an int group id under tag 0 and a list of 64-bit
 * uins under tag 1. Here, however, ReadFrom marks both tags as required.
 */
using Wup.Jce;
using System.Collections.Generic;
using System.Text;

namespace MiniGameClientProto
{
	public sealed class TMsgRequestAddrBookDelFriendsFromGroup : JceStruct
	{
		
		private int _iGroupID;
		
		public TMsgRequestAddrBookDelFriendsFromGroup()
		{
		}
		
		///<summary>
		/// 组ID
		///</summary>
		public int iGroupID
		{
			get
			{
				return this._iGroupID;
			}
			set
			{
				this._iGroupID = value;
			}
		}
		
		///<summary>
		/// 待移除的好友列表
		///</summary>
		public List<long> vecAddFriendList { get; set; }
		
		
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iGroupID, 0);
			// The object cast selects the general Write overload for the list.
			_os.Write((object)this.vecAddFriendList, 1);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			this.iGroupID = _is.Read(this.iGroupID, 0, true);
			// Read returns object, which is cast to List<long>. The current property value is what
			// gets passed in.
			this.vecAddFriendList = (List<long>) _is.Read(this.vecAddFriendList, 1, true);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.iGroupID, "iGroupID");
			_ds.Display(this.vecAddFriendList, "vecAddFriendList");
		}
		
	}
}
