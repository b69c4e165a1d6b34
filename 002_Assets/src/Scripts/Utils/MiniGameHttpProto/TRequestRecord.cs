/*
 * Logs one request with nine fields: type and subtype ints, uTime and uCost as longs, and ints for
 * result, network type and operator. It also holds an IP string and a channel-type string. WriteTo
 * writes tags 0 to 8 in property order. ReadFrom reads tags 0 to 7 as required and only tag 8,
 * strChannelType, as optional, so a stream that ends at tag 7 still parses. Display prints all
 * nine fields in tag order.
 */
using System;
using System.Text;
using Wup.Jce;
namespace MiniGameHttpProto
{
	public sealed class TRequestRecord : JceStruct 
	{
		public int iType
		{
			get{ return _iType;}
			set{ _iType = value;}
		}
		public int iSubType
		{
			get{ return _iSubType;}
			set{ _iSubType = value;}
		}
		/// <summary>
		/// uTime and uCost are stored as signed 64-bit longs. Nothing here fixes their units.
		/// </summary>
		public long uTime
		{
			get{ return _uTime;}
			set{ _uTime = value;}
		}
		public long uCost
		{
			get{ return _uCost;}
			set{ _uCost = value;}
		}
		public int iResult
		{
			get{ return _iResult;}
			set{ _iResult = value;}
		}
		public int iNetType
		{
			get{ return _iNetType;}
			set{ _iNetType = value;}
		}
		/// <summary>
		/// iNetType and iOperator are plain ints, and this class attaches no meaning to their
		/// values.
		/// </summary>
		public int iOperator
		{
			get{ return _iOperator;}
			set{ _iOperator = value;}
		}
		public string strIp
		{
			get{ return _strIp;}
			set{ _strIp = value;}
		}
		public string strChannelType
		{
			get{ return _strChannelType;}
			set{ _strChannelType = value;}
		}
		
		public TRequestRecord()
		{
		}
		private int _iType;
		private int _iSubType;
		private long _uTime;
		private long _uCost;
		private int _iResult;
		private int _iNetType;
		private int _iOperator;
		/// <summary>
		/// Both strings start empty. For _strChannelType, this empty value is the fallback ReadFrom
		/// passes for the optional tag 8 on a fresh instance.
		/// </summary>
		private string _strIp = "";
		private string _strChannelType = "";

		#region Serialization Methods
				
		/// <summary>
		/// 序列化到Stream中
		/// </summary>
		/// <param name="_os">接收序列化内容的Stream</param>
		public override void WriteTo(JceOutputStream _os)
		{
			// iType是一个int
			_os.Write(iType, 0);
			// iSubType是一个int
			_os.Write(iSubType, 1);
			// uTime是一个uint64
			_os.Write(uTime, 2);
			// uCost是一个uint64
			_os.Write(uCost, 3);
			// iResult是一个int
			_os.Write(iResult, 4);
			// iNetType是一个int
			_os.Write(iNetType, 5);
			// iOperator是一个int
			_os.Write(iOperator, 6);
			// strIp是一个string
			_os.Write(strIp, 7);
			// strChannelType是一个string
			_os.Write(strChannelType, 8);
		}
		
		/// <summary>
		/// 从_is中解析出当前对象
		/// </summary>
		/// <param name="_is">需要解析的流</param>
		public override void ReadFrom(JceInputStream _is)
		{
			// 解析iType结构
			iType = _is.Read(iType, (int)0, true);
			// 解析iSubType结构
			iSubType = _is.Read(iSubType, (int)1, true);
			// 解析uTime结构
			uTime = _is.Read(uTime, (int)2, true);
			// 解析uCost结构
			uCost = _is.Read(uCost, (int)3, true);
			// 解析iResult结构
			iResult = _is.Read(iResult, (int)4, true);
			// 解析iNetType结构
			iNetType = _is.Read(iNetType, (int)5, true);
			// 解析iOperator结构
			iOperator = _is.Read(iOperator, (int)6, true);
			// 解析strIp结构
			strIp = _is.Read(strIp, (int)7, true);
			// 解析strChannelType结构
			strChannelType = _is.Read(strChannelType, (int)8, false);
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
			// Display prints all nine fields, tags 0 through 8, at the depth given by _level.
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			// 展现iType="int" 
			_ds.Display(iType, "iType");
			// 展现iSubType="int" 
			_ds.Display(iSubType, "iSubType");
			// 展现uTime="uint64" 
			_ds.Display(uTime, "uTime");
			// 展现uCost="uint64" 
			_ds.Display(uCost, "uCost");
			// 展现iResult="int" 
			_ds.Display(iResult, "iResult");
			// 展现iNetType="int" 
			_ds.Display(iNetType, "iNetType");
			// 展现iOperator="int" 
			_ds.Display(iOperator, "iOperator");
			// 展现strIp="string" 
			_ds.Display(strIp, "strIp");
			// 展现strChannelType="string" 
			_ds.Display(strChannelType, "strChannelType");
		}
		#endregion Object Methods
	}
}
