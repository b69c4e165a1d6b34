/*
 * Wraps a single list of FindFriendInfo under tag 0. The read is optional, so an absent tag leaves
 * the list as it was, which is null on a new instance.
 */
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace MiniGameClientProto
{
	public sealed class TMsgResponseFindFriend : JceStruct
	{
		public TMsgResponseFindFriend()
		{
		}
		public List<FindFriendInfo> stFindFriendInfo {get; set;}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(stFindFriendInfo, 0);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			// The read returns an object, which is cast back to the list type.
			stFindFriendInfo = (List<FindFriendInfo>)_is.Read(stFindFriendInfo, 0, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os,_level);
			_ds.Display(stFindFriendInfo, "stFindFriendInfo");
		}
	}
}
