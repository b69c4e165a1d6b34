/*
 * Holds only a list of 64-bit uins under tag 0, read back as optional, with no other fields beside
 * it.
 */
using Wup.Jce;
using System.Collections.Generic;
using System.Text;

namespace MiniGameClientProto
{
	public sealed class TMsgRequestAddrBookDelFriendsFromList : JceStruct
	{
		public TMsgRequestAddrBookDelFriendsFromList()
		{
		}
		
		///<summary>
		/// 从列表中删除的好友列表
		///</summary>
		public List<long> vecDelFriendList { get; set; }
		
		
		
		public override void WriteTo(JceOutputStream _os)
		{
			// The list has no initializer, so it is null until it is set or read.
			_os.Write((object)this.vecDelFriendList, 0);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			this.vecDelFriendList = (List<long>) _is.Read(this.vecDelFriendList, 0, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.vecDelFriendList, "vecDelFriendList");
		}
		
	}
}
