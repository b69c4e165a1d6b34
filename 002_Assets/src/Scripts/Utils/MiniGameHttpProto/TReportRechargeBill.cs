/*
 * Records a recharge outcome: a long uUin, an open id string, a short game id, a result code with
 * a message, and an int iRealSaveNum. WriteTo and ReadFrom use tags 0, 1 and 3 to 6, and all of
 * them are required on read. Tag 2 is not used, so nGameId sits at tag 3 and each later field's
 * tag is one above its position in the list. Display prints the six fields in the same order.
 */
using System;
using System.Text;
using Wup.Jce;
namespace MiniGameHttpProto
{
	public sealed class TReportRechargeBill : JceStruct 
	{
		/// <summary>
		/// uUin is held as a signed 64-bit long and is passed to the stream as a long.
		/// </summary>
		public long uUin
		{
			get{ return _uUin;}
			set{ _uUin = value;}
		}
		public string sOpenId
		{
			get{ return _sOpenId;}
			set{ _sOpenId = value;}
		}
		/// <summary>
		/// nGameId is a 16-bit short, so it can only hold values from -32768 to 32767.
		/// </summary>
		public short nGameId
		{
			get{ return _nGameId;}
			set{ _nGameId = value;}
		}
		public int iResultCode
		{
			get{ return _iResultCode;}
			set{ _iResultCode = value;}
		}
		public string sResultMsg
		{
			get{ return _sResultMsg;}
			set{ _sResultMsg = value;}
		}
		public int iRealSaveNum
		{
			get{ return _iRealSaveNum;}
			set{ _iRealSaveNum = value;}
		}
		
		public TReportRechargeBill()
		{
		}
		/// <summary>
		/// The field order here does not set the tags. Only the numbers in WriteTo and ReadFrom do,
		/// and those skip 2.
		/// </summary>
		private long _uUin;
		private short _nGameId;
		private int _iResultCode;
		private int _iRealSaveNum;
		/// <summary>
		/// Both strings start empty, so a new bill has no null text at tags 1 and 5.
		/// </summary>
		private string _sOpenId = "";
		private string _sResultMsg = "";

		#region Serialization Methods
				
		/// <summary>
		/// 序列化到Stream中
		/// </summary>
		/// <param name="_os">接收序列化内容的Stream</param>
		public override void WriteTo(JceOutputStream _os)
		{
			// uUin是一个uint64
			_os.Write(uUin, 0);
			// sOpenId是一个string
			_os.Write(sOpenId, 1);
			// nGameId是一个int16
			_os.Write(nGameId, 3);
			// iResultCode是一个int
			_os.Write(iResultCode, 4);
			// sResultMsg是一个string
			_os.Write(sResultMsg, 5);
			// iRealSaveNum是一个int
			_os.Write(iRealSaveNum, 6);
		}
		
		/// <summary>
		/// 从_is中解析出当前对象
		/// </summary>
		/// <param name="_is">需要解析的流</param>
		public override void ReadFrom(JceInputStream _is)
		{
			// 解析uUin结构
			uUin = _is.Read(uUin, (int)0, true);
			// 解析sOpenId结构
			sOpenId = _is.Read(sOpenId, (int)1, true);
			// 解析nGameId结构
			nGameId = _is.Read(nGameId, (int)3, true);
			// 解析iResultCode结构
			iResultCode = _is.Read(iResultCode, (int)4, true);
			// 解析sResultMsg结构
			sResultMsg = _is.Read(sResultMsg, (int)5, true);
			// 解析iRealSaveNum结构
			iRealSaveNum = _is.Read(iRealSaveNum, (int)6, true);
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
			// Display prints the fields in tag order (0, 1, 3, 4, 5, 6) under their property
			// names.
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			// 展现uUin="uint64" 
			_ds.Display(uUin, "uUin");
			// 展现sOpenId="string" 
			_ds.Display(sOpenId, "sOpenId");
			// 展现nGameId="int16" 
			_ds.Display(nGameId, "nGameId");
			// 展现iResultCode="int" 
			_ds.Display(iResultCode, "iResultCode");
			// 展现sResultMsg="string" 
			_ds.Display(sResultMsg, "sResultMsg");
			// 展现iRealSaveNum="int" 
			_ds.Display(iRealSaveNum, "iRealSaveNum");
		}
		#endregion Object Methods
	}
}
