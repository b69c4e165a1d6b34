/*
 * Holds a gift-list reply: a result code, a list of friend entries, a friend total and a list of
 * gift descriptions, all carried in the Jce tagged format under tags 0 to 3. WriteTo, ReadFrom and
 * Display each walk the same four fields in tag order, and the writer and reader must agree on
 * each tag number or a peer decodes the wrong value. The two list properties have no initializer
 * and stay null until they are assigned or read.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;
namespace MiniGameHttpProto
{
	public sealed class TUserInterfaceGiftListRsp : JceStruct
	{
		public TUserInterfaceGiftListRsp()
		{
		}
		
		public int iResult
		{
			get
			{
				return _iResult;
			}
			set
			{
				_iResult = value;
			}
		}
		
		public List< TUIGiftFriendInfo > vecFriendList
		{
			get;
			set;
		}
		
		public int iTotalFriendsNum
		{
			get
			{
				return _iTotalFriendsNum;
			}
			set
			{
				_iTotalFriendsNum = value;
			}
		}
		
		public List< TGiftDesc > vecGiftDesc
		{
			get;
			set;
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(iResult, 0);
			_os.Write(vecFriendList, 1);
			_os.Write(iTotalFriendsNum, 2);
			_os.Write(vecGiftDesc, 3);
		}
		
		
		public override void ReadFrom(JceInputStream _is)
		{
			// Tags 0 to 2 are required. A stream missing any of them fails to decode rather than
			// leaving a default.
			iResult = (int) _is.Read(iResult, 0, true);
			vecFriendList = (List< TUIGiftFriendInfo >) _is.Read(vecFriendList, 1, true);
			iTotalFriendsNum = (int) _is.Read(iTotalFriendsNum, 2, true);
			// Tag 3 is optional. When it is absent, the value passed in is kept, so a fresh object
			// keeps a null gift list.
			vecGiftDesc = (List< TGiftDesc >) _is.Read(vecGiftDesc, 3, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iResult, "iResult");
			_ds.Display(vecFriendList, "vecFriendList");
			_ds.Display(iTotalFriendsNum, "iTotalFriendsNum");
			_ds.Display(vecGiftDesc, "vecGiftDesc");
		}
		
		private int _iResult;
		private int _iTotalFriendsNum;
	}
}
