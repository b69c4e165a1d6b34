/*
 * Request that names a gift by sender TUid, gift id, package state and a package id string,
 * encoded as a Jce struct with four required tags. Its fields, types and tags match
 * TGetFriendGiftReq exactly, so bytes written by either type decode into the other.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameHttpProto
{
	public sealed class TGetFriendGiftAndSendBackReq : JceStruct
	{
		public TGetFriendGiftAndSendBackReq()
		{
		}

		/// <summary>
		/// Has no initializer, so it is null on a new instance until it is set or read.
		/// </summary>
		public TUid stSenderUID { get; set; }

		long _lGiftID = (long)0;
		public long lGiftID
		{
			get { return _lGiftID; }
			set { _lGiftID = value; }
		}

		int _iGiftPackageState = (int)0;
		public int iGiftPackageState
		{
			get { return _iGiftPackageState; }
			set { _iGiftPackageState = value; }
		}

		string _sPackageGlobalID = string.Empty;
		public string sPackageGlobalID
		{
			get { return _sPackageGlobalID; }
			set { _sPackageGlobalID = value; }
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write((JceStruct)stSenderUID, 0);
			_os.Write(lGiftID, 1);
			_os.Write(iGiftPackageState, 2);
			_os.Write(sPackageGlobalID, 3);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			// The value read is cast back to TUid before it is stored.
			stSenderUID = (TUid)_is.Read(stSenderUID, 0, true);
			lGiftID = _is.Read(lGiftID, 1, true);
			iGiftPackageState = _is.Read(iGiftPackageState, 2, true);
			sPackageGlobalID = _is.Read(sPackageGlobalID, 3, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(stSenderUID, "stSenderUID");
			_ds.Display(lGiftID, "lGiftID");
			_ds.Display(iGiftPackageState, "iGiftPackageState");
			_ds.Display(sPackageGlobalID, "sPackageGlobalID");
		}

	}
}
