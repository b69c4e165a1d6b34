/*
 * Carries social counts for one actor: an OS-type int, the actor's open id, received and sent
 * counts, and an SNS-type int. All five are written as tags 0 to 4 in property order and read back
 * as required. Display prints them in the same order.
 */
using System;
using System.Text;
using Wup.Jce;
namespace MiniGameHttpProto
{
	public sealed class TSNSTLogReq : JceStruct 
	{
		/// <summary>
		/// iOSType and iSNSType are plain ints here, so WriteTo and ReadFrom pass any int value
		/// through unchecked.
		/// </summary>
		public int iOSType
		{
			get{ return _iOSType;}
			set{ _iOSType = value;}
		}
		public string sActorOpenID
		{
			get{ return _sActorOpenID;}
			set{ _sActorOpenID = value;}
		}
		public int iRecvNum
		{
			get{ return _iRecvNum;}
			set{ _iRecvNum = value;}
		}
		public int iSendNum
		{
			get{ return _iSendNum;}
			set{ _iSendNum = value;}
		}
		public int iSNSType
		{
			get{ return _iSNSType;}
			set{ _iSNSType = value;}
		}
		
		public TSNSTLogReq()
		{
		}
		/// <summary>
		/// The fields are declared in a different order from their tags. Serialization follows the
		/// tags in WriteTo and ReadFrom (iOSType 0, sActorOpenID 1, iRecvNum 2, iSendNum 3,
		/// iSNSType 4).
		/// </summary>
		private int _iOSType;
		private int _iRecvNum;
		private int _iSendNum;
		private int _iSNSType;
		/// <summary>
		/// The open id starts empty, so a fresh request has no null string at tag 1.
		/// </summary>
		private string _sActorOpenID = "";

		#region Serialization Methods
				
		/// <summary>
		/// 序列化到Stream中
		/// </summary>
		/// <param name="_os">接收序列化内容的Stream</param>
		public override void WriteTo(JceOutputStream _os)
		{
			// iOSType是一个enum
			_os.Write(iOSType, 0);
			// sActorOpenID是一个string
			_os.Write(sActorOpenID, 1);
			// iRecvNum是一个int
			_os.Write(iRecvNum, 2);
			// iSendNum是一个int
			_os.Write(iSendNum, 3);
			// iSNSType是一个enum
			_os.Write(iSNSType, 4);
		}
		
		/// <summary>
		/// 从_is中解析出当前对象
		/// </summary>
		/// <param name="_is">需要解析的流</param>
		public override void ReadFrom(JceInputStream _is)
		{
			// 解析iOSType结构
			iOSType = _is.Read(iOSType, (int)0, true);
			// 解析sActorOpenID结构
			sActorOpenID = _is.Read(sActorOpenID, (int)1, true);
			// 解析iRecvNum结构
			iRecvNum = _is.Read(iRecvNum, (int)2, true);
			// 解析iSendNum结构
			iSendNum = _is.Read(iSendNum, (int)3, true);
			// 解析iSNSType结构
			iSNSType = _is.Read(iSNSType, (int)4, true);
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
			// Display prints the five fields in tag order under their property names.
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			// 展现iOSType="enum" 
			_ds.Display(iOSType, "iOSType");
			// 展现sActorOpenID="string" 
			_ds.Display(sActorOpenID, "sActorOpenID");
			// 展现iRecvNum="int" 
			_ds.Display(iRecvNum, "iRecvNum");
			// 展现iSendNum="int" 
			_ds.Display(iSendNum, "iSendNum");
			// 展现iSNSType="enum" 
			_ds.Display(iSNSType, "iSNSType");
		}
		#endregion Object Methods
	}
}
