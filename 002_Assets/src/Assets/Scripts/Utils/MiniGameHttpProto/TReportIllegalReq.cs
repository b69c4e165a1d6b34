/*
 * Describes a report against players: the reporting TUid, a list of reported TUids, and six ints
 * named for game, zone, room, table, type and timestamp. WriteTo emits them as tags 0 to 7 in
 * property order. ReadFrom reads every one of the eight tags as required, so both sides must use
 * exactly this numbering. Display prints the same eight fields in the same order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Wup.Jce;
namespace MiniGameHttpProto
{
	public sealed class TReportIllegalReq : JceStruct 
	{
		/// <summary>
		/// stOpUser has no initializer and stays null until it is assigned. ReadFrom casts the
		/// value read at tag 0 back to TUid.
		/// </summary>
		public TUid stOpUser
		{
			get;
			set;
		}
		/// <summary>
		/// The list is never created in this class and stays null until it is assigned. ReadFrom
		/// passes the current list to the stream as tag 1 and casts the result back to
		/// List&lt;TUid&gt;.
		/// </summary>
		public List<TUid> vecIllegalUser
		{
			get;
			set;
		}
		public int iGameId
		{
			get{ return _iGameId;}
			set{ _iGameId = value;}
		}
		public int iZoneId
		{
			get{ return _iZoneId;}
			set{ _iZoneId = value;}
		}
		public int iRoomId
		{
			get{ return _iRoomId;}
			set{ _iRoomId = value;}
		}
		public int iTableId
		{
			get{ return _iTableId;}
			set{ _iTableId = value;}
		}
		public int iType
		{
			get{ return _iType;}
			set{ _iType = value;}
		}
		/// <summary>
		/// iTimeStamp is a 32-bit int. This class sets no unit or range for it.
		/// </summary>
		public int iTimeStamp
		{
			get{ return _iTimeStamp;}
			set{ _iTimeStamp = value;}
		}
		
		public TReportIllegalReq()
		{
		}
		/// <summary>
		/// The six int fields start at 0. The two reference-type properties above start null.
		/// </summary>
		private int _iGameId;
		private int _iZoneId;
		private int _iRoomId;
		private int _iTableId;
		private int _iType;
		private int _iTimeStamp;

		#region Serialization Methods
				
		/// <summary>
		/// 序列化到Stream中
		/// </summary>
		/// <param name="_os">接收序列化内容的Stream</param>
		public override void WriteTo(JceOutputStream _os)
		{
			// stOpUser是一个复合结构
			_os.Write(stOpUser, 0);
			// vecIllegalUser是一个复合结构
			_os.Write(vecIllegalUser, 1);
			// iGameId是一个int
			_os.Write(iGameId, 2);
			// iZoneId是一个int
			_os.Write(iZoneId, 3);
			// iRoomId是一个int
			_os.Write(iRoomId, 4);
			// iTableId是一个int
			_os.Write(iTableId, 5);
			// iType是一个int
			_os.Write(iType, 6);
			// iTimeStamp是一个int
			_os.Write(iTimeStamp, 7);
		}
		
		/// <summary>
		/// 从_is中解析出当前对象
		/// </summary>
		/// <param name="_is">需要解析的流</param>
		public override void ReadFrom(JceInputStream _is)
		{
			// 解析stOpUser结构
			stOpUser = (TUid) _is.Read(stOpUser, (int)0, true);
			// 解析vecIllegalUser结构
			vecIllegalUser = (List<TUid>) _is.Read(vecIllegalUser, (int)1, true);
			// 解析iGameId结构
			iGameId = _is.Read(iGameId, (int)2, true);
			// 解析iZoneId结构
			iZoneId = _is.Read(iZoneId, (int)3, true);
			// 解析iRoomId结构
			iRoomId = _is.Read(iRoomId, (int)4, true);
			// 解析iTableId结构
			iTableId = _is.Read(iTableId, (int)5, true);
			// 解析iType结构
			iType = _is.Read(iType, (int)6, true);
			// 解析iTimeStamp结构
			iTimeStamp = _is.Read(iTimeStamp, (int)7, true);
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
			// Display prints the operator, then the list, then the six ints, matching tags 0 to 7.
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			// 展现stOpUser="复合结构" 
			_ds.Display(stOpUser, "stOpUser");
			// 展现vecIllegalUser="复合结构" 
			_ds.Display(vecIllegalUser, "vecIllegalUser");
			// 展现iGameId="int" 
			_ds.Display(iGameId, "iGameId");
			// 展现iZoneId="int" 
			_ds.Display(iZoneId, "iZoneId");
			// 展现iRoomId="int" 
			_ds.Display(iRoomId, "iRoomId");
			// 展现iTableId="int" 
			_ds.Display(iTableId, "iTableId");
			// 展现iType="int" 
			_ds.Display(iType, "iType");
			// 展现iTimeStamp="int" 
			_ds.Display(iTimeStamp, "iTimeStamp");
		}
		#endregion Object Methods
	}
}
