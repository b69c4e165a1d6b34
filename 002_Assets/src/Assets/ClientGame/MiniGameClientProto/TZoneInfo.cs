/*
 * Describes a zone for Jce transport: name, ID, online count and capacity, room count, game ID,
 * option bytes, three flag and type ints, app metadata bytes, a list of ante values, two cost
 * values and a nested TSngZoneInfo record. WriteTo writes them under tags 0 to 14, ReadFrom
 * requires tags 0 to 6 and treats tags 7 to 14 as optional, and Display prints every value,
 * including the nested record. The three lists and the nested record have no initializer, so they
 * are null until set or read.
 */
#region Using directives

using System.Text;
using Wup.Jce;
using System.Collections.Generic;

#endregion

namespace MiniGameClientProto
{
	public sealed class TZoneInfo : JceStruct
	{
		
		private string _strZoneName = string.Empty;
		private short _iZoneID = 0;
		private int _iOnline = 0;
		private int _iCapacity = 0;
		private short _iRoomNum = 0;
		private short _iGameID = 0;
		private int _iFlag = 0;
		private int _iOpenFlag = 0;
		private int _iZoneType = 0;
		private int _iGameOpenCost = 0;
		private int _iBuyinChipsCost = 0;
		/// <summary>
		/// Nested record at tag 14. It has no initializer, so it is null on a fresh instance.
		/// </summary>
		private TSngZoneInfo _stSngZoneInfo;
		
		public TZoneInfo()
		{
		}
		
		public string strZoneName
		{
			get
			{
				return _strZoneName;
			}
			set
			{
				_strZoneName = value;
			}
		}
		
		public short iZoneID
		{
			get
			{
				return _iZoneID;
			}
			set
			{
				_iZoneID = value;
			}
		}
		
		public int iOnline
		{
			get
			{
				return _iOnline;
			}
			set
			{
				_iOnline = value;
			}
		}
		
		public int iCapacity
		{
			get
			{
				return _iCapacity;
			}
			set
			{
				_iCapacity = value;
			}
		}
		
		public short iRoomNum
		{
			get
			{
				return _iRoomNum;
			}
			set
			{
				_iRoomNum = value;
			}
		}
		
		public short iGameID
		{
			get
			{
				return _iGameID;
			}
			set
			{
				_iGameID = value;
			}
		}
		
		/// <summary>
		/// Byte list at tag 6, the last tag that ReadFrom marks as required.
		/// </summary>
		public List<byte> vecOpt {
			get;
			set;
		}
		
		public int iFlag
		{
			get
			{
				return _iFlag;
			}
			set
			{
				_iFlag = value;
			}
		}
		
		public int iOpenFlag
		{
			get
			{
				return _iOpenFlag;
			}
			set
			{
				_iOpenFlag = value;
			}
		}
		
		public int iZoneType
		{
			get
			{
				return _iZoneType;
			}
			set
			{
				_iZoneType = value;
			}
		}
		
		public List<byte> vecZoneAppmeta {
			get;
			set;
		}
		
		/// <summary>
		/// Ante values as longs at tag 11, read as optional.
		/// </summary>
		public List<long> vecAnteList {
			get;
			set;
		}
		
		public int iGameOpenCost
		{
			get
			{
				return _iGameOpenCost;
			}
			set
			{
				_iGameOpenCost = value;
			}
		}
		
		public int iBuyinChipsCost
		{
			get
			{
				return _iBuyinChipsCost;
			}
			set
			{
				_iBuyinChipsCost = value;
			}
		}
		
		public TSngZoneInfo stSngZoneInfo
		{
			get
			{
				return _stSngZoneInfo;
			}
			set
			{
				_stSngZoneInfo = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(strZoneName, 0);
			_os.Write(iZoneID, 1);
			_os.Write(iOnline, 2);
			_os.Write(iCapacity, 3);
			_os.Write(iRoomNum, 4);
			_os.Write(iGameID, 5);
			_os.Write(vecOpt, 6);
			_os.Write(iFlag, 7);
			_os.Write(iOpenFlag, 8);
			_os.Write(iZoneType, 9);
			_os.Write(vecZoneAppmeta, 10);
			_os.Write(vecAnteList, 11);
			_os.Write(iGameOpenCost, 12);
			_os.Write(iBuyinChipsCost, 13);
            // The cast to JceStruct makes the compiler pick the struct overload of Write for the
            // nested record.
            _os.Write((JceStruct)stSngZoneInfo, 14);
		}

		/// <summary>
		/// The required tags end at 6 with vecOpt. A payload that ends there still reads, leaving
		/// the flags, costs, lists and nested record at their current values, which are 0 or null
		/// on a fresh instance.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			strZoneName = _is.Read(strZoneName, 0, true);
			iZoneID = _is.Read(iZoneID, 1, true);
			iOnline = _is.Read(iOnline, 2, true);
			iCapacity = _is.Read(iCapacity, 3, true);
			iRoomNum = _is.Read(iRoomNum, 4, true);
			iGameID = _is.Read(iGameID, 5, true);
			this.vecOpt = (List<byte>)_is.Read<List<byte>>(vecOpt, 6, true);
			iFlag = _is.Read(iFlag, 7, false);
			iOpenFlag = _is.Read(iOpenFlag, 8, false);
			iZoneType = _is.Read(iZoneType, 9, false);
			this.vecZoneAppmeta = (List<byte>)_is.Read<List<byte>>(vecZoneAppmeta, 10, false);
			this.vecAnteList = (List<long>)_is.Read<List<long>>(vecAnteList, 11, false);
			iGameOpenCost = _is.Read(iGameOpenCost, 12, false);
			iBuyinChipsCost = _is.Read(iBuyinChipsCost, 13, false);
            // The current stSngZoneInfo is passed in and the result is cast back to TSngZoneInfo,
            // so the value passed in is kept when tag 14 is absent.
            stSngZoneInfo = (TSngZoneInfo)_is.Read<TSngZoneInfo>(stSngZoneInfo, 14, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(strZoneName, "strZoneName");
			_ds.Display(iZoneID, "iZoneID");
			_ds.Display(iOnline, "iOnline");
			_ds.Display(iCapacity, "iCapacity");
			_ds.Display(iRoomNum, "iRoomNum");
			_ds.Display(iGameID, "iGameID");
			_ds.Display<byte>(vecOpt, "vecOpt");
			_ds.Display(iFlag, "iFlag");
			_ds.Display(iOpenFlag, "iOpenFlag");
			_ds.Display(iZoneType, "iZoneType");
			_ds.Display<byte>(vecZoneAppmeta, "vecZoneAppmeta");
			_ds.Display<long>(vecAnteList, "vecAnteList");
			_ds.Display(iGameOpenCost, "iGameOpenCost");
			_ds.Display(iBuyinChipsCost, "iBuyinChipsCost");
            _ds.Display<TSngZoneInfo>(stSngZoneInfo, "stSngZoneInfo");
		}

	}
}
