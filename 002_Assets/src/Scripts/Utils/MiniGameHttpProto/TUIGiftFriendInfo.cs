/*
 * Describes a friend shown for gifting: a TUserProfile, an avatar id, a coin balance, a gift id
 * and a bAllowGift flag. WriteTo writes them as tags 0 to 4 in property order, and ReadFrom reads
 * all five as required. Display prints them in the same order.
 */
using System;
using System.Text;
using Wup.Jce;
namespace MiniGameHttpProto
{
	public sealed class TUIGiftFriendInfo : JceStruct 
	{
		/// <summary>
		/// stProfile is null until it is set. ReadFrom casts the result read at tag 0 back to
		/// TUserProfile.
		/// </summary>
		public TUserProfile stProfile
		{
			get;
			set;
		}
		/// <summary>
		/// uiAvatarId, lCoinBallance and lGiftID are all signed 64-bit longs.
		/// </summary>
		public long uiAvatarId
		{
			get{ return _uiAvatarId;}
			set{ _uiAvatarId = value;}
		}
		public long lCoinBallance
		{
			get{ return _lCoinBallance;}
			set{ _lCoinBallance = value;}
		}
		public long lGiftID
		{
			get{ return _lGiftID;}
			set{ _lGiftID = value;}
		}
		public bool bAllowGift
		{
			get{ return _bAllowGift;}
			set{ _bAllowGift = value;}
		}
		
		public TUIGiftFriendInfo()
		{
		}
		private long _uiAvatarId;
		private long _lCoinBallance;
		private long _lGiftID;
		/// <summary>
		/// bAllowGift starts true, so an instance written without setting it sends true at tag 4.
		/// ReadFrom always replaces it because tag 4 is required.
		/// </summary>
		private bool _bAllowGift = true;

		#region Serialization Methods
				
		/// <summary>
		/// 序列化到Stream中
		/// </summary>
		/// <param name="_os">接收序列化内容的Stream</param>
		public override void WriteTo(JceOutputStream _os)
		{
			// stProfile是一个复合结构
			_os.Write(stProfile, 0);
			// uiAvatarId是一个uint64
			_os.Write(uiAvatarId, 1);
			// lCoinBallance是一个uint64
			_os.Write(lCoinBallance, 2);
			// lGiftID是一个long
			_os.Write(lGiftID, 3);
			// bAllowGift是一个bool
			_os.Write(bAllowGift, 4);
		}
		
		/// <summary>
		/// 从_is中解析出当前对象
		/// </summary>
		/// <param name="_is">需要解析的流</param>
		public override void ReadFrom(JceInputStream _is)
		{
			// 解析stProfile结构
			stProfile = (TUserProfile) _is.Read(stProfile, (int)0, true);
			// 解析uiAvatarId结构
			uiAvatarId = _is.Read(uiAvatarId, (int)1, true);
			// 解析lCoinBallance结构
			lCoinBallance = _is.Read(lCoinBallance, (int)2, true);
			// 解析lGiftID结构
			lGiftID = _is.Read(lGiftID, (int)3, true);
			// 解析bAllowGift结构
			bAllowGift = _is.Read(bAllowGift, (int)4, true);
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
			// Display prints the profile first and then the four scalar fields, matching tags 0 to
			// 4.
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			// 展现stProfile="复合结构" 
			_ds.Display(stProfile, "stProfile");
			// 展现uiAvatarId="uint64" 
			_ds.Display(uiAvatarId, "uiAvatarId");
			// 展现lCoinBallance="uint64" 
			_ds.Display(lCoinBallance, "lCoinBallance");
			// 展现lGiftID="long" 
			_ds.Display(lGiftID, "lGiftID");
			// 展现bAllowGift="bool" 
			_ds.Display(bAllowGift, "bAllowGift");
		}
		#endregion Object Methods
	}
}
