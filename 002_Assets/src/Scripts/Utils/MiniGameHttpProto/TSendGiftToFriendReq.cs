/*
 * Requests sending a gift to one friend: the receiver's TUid, a gift id and a gift type. These are
 * written and read as required tags 0, 1 and 2 and printed by Display in that order.
 */
using System;
using System.Text;
using Wup.Jce;
namespace MiniGameHttpProto
{
	public sealed class TSendGiftToFriendReq : JceStruct 
	{
		/// <summary>
		/// stGiftReceiverUid is null until it is set. ReadFrom passes the current value to the
		/// stream and casts the returned object back to TUid.
		/// </summary>
		public TUid stGiftReceiverUid
		{
			get;
			set;
		}
		public int iGiftID
		{
			get{ return _iGiftID;}
			set{ _iGiftID = value;}
		}
		public int iGiftType
		{
			get{ return _iGiftType;}
			set{ _iGiftType = value;}
		}
		
		public TSendGiftToFriendReq()
		{
		}
		/// <summary>
		/// Both gift ints start at 0 until they are set or read.
		/// </summary>
		private int _iGiftID;
		private int _iGiftType;

		#region Serialization Methods
				
		/// <summary>
		/// 序列化到Stream中
		/// </summary>
		/// <param name="_os">接收序列化内容的Stream</param>
		public override void WriteTo(JceOutputStream _os)
		{
			// stGiftReceiverUid是一个复合结构
			_os.Write(stGiftReceiverUid, 0);
			// iGiftID是一个int
			_os.Write(iGiftID, 1);
			// iGiftType是一个int
			_os.Write(iGiftType, 2);
		}
		
		/// <summary>
		/// 从_is中解析出当前对象
		/// </summary>
		/// <param name="_is">需要解析的流</param>
		public override void ReadFrom(JceInputStream _is)
		{
			// 解析stGiftReceiverUid结构
			stGiftReceiverUid = (TUid) _is.Read(stGiftReceiverUid, (int)0, true);
			// 解析iGiftID结构
			iGiftID = _is.Read(iGiftID, (int)1, true);
			// 解析iGiftType结构
			iGiftType = _is.Read(iGiftType, (int)2, true);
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
			// Display prints the receiver first, then the gift id and gift type, matching tags 0
			// to 2.
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			// 展现stGiftReceiverUid="复合结构" 
			_ds.Display(stGiftReceiverUid, "stGiftReceiverUid");
			// 展现iGiftID="int" 
			_ds.Display(iGiftID, "iGiftID");
			// 展现iGiftType="int" 
			_ds.Display(iGiftType, "iGiftType");
		}
		#endregion Object Methods
	}
}
