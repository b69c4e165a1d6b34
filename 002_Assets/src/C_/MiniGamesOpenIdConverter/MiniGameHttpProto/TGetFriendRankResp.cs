/*
 * Friend-rank response holding a result code, a list of TFriendRankInfo, lTimeStamp and
 * iTotalFriendsNum on tags 0 to 3, all required when read. iTotalFriendsNum is a separate field,
 * so it need not equal the number of entries in the list.
 */
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace MiniGameHttpProto
{
	public sealed class TGetFriendRankResp : JceStruct
	{
		public TGetFriendRankResp()
		{
		}

		int _eResult = (int)0;
		public int eResult
		{
			get { return _eResult; }
			set { _eResult = value; }
		}

		/// <summary>
		/// Null on a new instance, because it has no initializer.
		/// </summary>
		public List<TFriendRankInfo> vecFriendList { get; set; }

		long _lTimeStamp = (long)0;
		public long lTimeStamp
		{
			get { return _lTimeStamp; }
			set { _lTimeStamp = value; }
		}

		int _iTotalFriendsNum = (int)0;
		public int iTotalFriendsNum
		{
			get { return _iTotalFriendsNum; }
			set { _iTotalFriendsNum = value; }
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(eResult, 0);
			_os.Write((object)vecFriendList, 1);
			_os.Write(lTimeStamp, 2);
			_os.Write(iTotalFriendsNum, 3);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			eResult = _is.Read(eResult, 0, true);
			// Fields are read in tag order 0 to 3, the same order in which WriteTo writes them.
			vecFriendList = (List<TFriendRankInfo>)_is.Read(vecFriendList, 1, true);
			lTimeStamp = _is.Read(lTimeStamp, 2, true);
			iTotalFriendsNum = _is.Read(iTotalFriendsNum, 3, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(eResult, "eResult");
			_ds.Display(vecFriendList, "vecFriendList");
			_ds.Display(lTimeStamp, "lTimeStamp");
			_ds.Display(iTotalFriendsNum, "iTotalFriendsNum");
		}

	}
}
