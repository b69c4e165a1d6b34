/*
 * Describes a gift sender: a TUserProfile, a game id, a long gift id, a send-back flag, a package
 * state, a package global id string and an avatar id. WriteTo writes them as tags 0 to 6 in
 * property order, and ReadFrom reads all seven as required. Display prints them in the same order.
 */
using System;
using System.Text;
using Wup.Jce;
namespace MiniGameHttpProto
{
	public sealed class TSenderInfo : JceStruct 
	{
		/// <summary>
		/// stSenderProfile is a TUserProfile, not a TUid, and is null until it is set. ReadFrom
		/// casts the result read at tag 0 back to TUserProfile.
		/// </summary>
		public TUserProfile stSenderProfile
		{
			get;
			set;
		}
		public int iGameID
		{
			get{ return _iGameID;}
			set{ _iGameID = value;}
		}
		public long lGiftID
		{
			get{ return _lGiftID;}
			set{ _lGiftID = value;}
		}
		/// <summary>
		/// iAllowSendBack is a bool despite its i prefix.
		/// </summary>
		public bool iAllowSendBack
		{
			get{ return _iAllowSendBack;}
			set{ _iAllowSendBack = value;}
		}
		public int iGiftPackageState
		{
			get{ return _iGiftPackageState;}
			set{ _iGiftPackageState = value;}
		}
		public string sPackageGlobalID
		{
			get{ return _sPackageGlobalID;}
			set{ _sPackageGlobalID = value;}
		}
		public int iAvatarId
		{
			get{ return _iAvatarId;}
			set{ _iAvatarId = value;}
		}
		
		public TSenderInfo()
		{
		}
		/// <summary>
		/// The fields are declared in a different order from their tags. The tags are fixed only in
		/// WriteTo and ReadFrom, where iAllowSendBack is 3 and iAvatarId is 6.
		/// </summary>
		private int _iGameID;
		private long _lGiftID;
		private int _iGiftPackageState;
		private int _iAvatarId;
		/// <summary>
		/// iAllowSendBack starts true, so an instance written without setting it sends true at tag
		/// 3. ReadFrom replaces it because tag 3 is required.
		/// </summary>
		private bool _iAllowSendBack = true;
		private string _sPackageGlobalID = "";

		#region Serialization Methods
				
		/// <summary>
		/// 序列化到Stream中
		/// </summary>
		/// <param name="_os">接收序列化内容的Stream</param>
		public override void WriteTo(JceOutputStream _os)
		{
			// stSenderProfile是一个复合结构
			_os.Write(stSenderProfile, 0);
			// iGameID是一个int
			_os.Write(iGameID, 1);
			// lGiftID是一个long
			_os.Write(lGiftID, 2);
			// iAllowSendBack是一个bool
			_os.Write(iAllowSendBack, 3);
			// iGiftPackageState是一个int
			_os.Write(iGiftPackageState, 4);
			// sPackageGlobalID是一个string
			_os.Write(sPackageGlobalID, 5);
			// iAvatarId是一个int
			_os.Write(iAvatarId, 6);
		}
		
		/// <summary>
		/// 从_is中解析出当前对象
		/// </summary>
		/// <param name="_is">需要解析的流</param>
		public override void ReadFrom(JceInputStream _is)
		{
			// 解析stSenderProfile结构
			stSenderProfile = (TUserProfile) _is.Read(stSenderProfile, (int)0, true);
			// 解析iGameID结构
			iGameID = _is.Read(iGameID, (int)1, true);
			// 解析lGiftID结构
			lGiftID = _is.Read(lGiftID, (int)2, true);
			// 解析iAllowSendBack结构
			iAllowSendBack = _is.Read(iAllowSendBack, (int)3, true);
			// 解析iGiftPackageState结构
			iGiftPackageState = _is.Read(iGiftPackageState, (int)4, true);
			// 解析sPackageGlobalID结构
			sPackageGlobalID = _is.Read(sPackageGlobalID, (int)5, true);
			// 解析iAvatarId结构
			iAvatarId = _is.Read(iAvatarId, (int)6, true);
		}

		#endregion Serialization Methods
		#region Object Methods
		/// <summary>
		/// 展现对象内容
		/// </summary>
		/// <param name="_os">内容输出StringBuilder</param>
		/// <param name="_level">相对于根对象的内容展现深度</param>
		public override void Display(StringBuilder _os, int _level)
		{
			// Display prints the profile first and then the six scalar fields, matching tags 0 to
			// 6.
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			// 展现stSenderProfile="复合结构" 
			_ds.Display(stSenderProfile, "stSenderProfile");
			// 展现iGameID="int" 
			_ds.Display(iGameID, "iGameID");
			// 展现lGiftID="long" 
			_ds.Display(lGiftID, "lGiftID");
			// 展现iAllowSendBack="bool" 
			_ds.Display(iAllowSendBack, "iAllowSendBack");
			// 展现iGiftPackageState="int" 
			_ds.Display(iGiftPackageState, "iGiftPackageState");
			// 展现sPackageGlobalID="string" 
			_ds.Display(sPackageGlobalID, "sPackageGlobalID");
			// 展现iAvatarId="int" 
			_ds.Display(iAvatarId, "iAvatarId");
		}
		#endregion Object Methods
	}
}
