/*
 * Pairs an int iResult with the bool bReportLog. Both are serialized as required tags 0 and 1, and
 * Display prints them in that order.
 */
using System;
using System.Text;
using Wup.Jce;
namespace MiniGameHttpProto
{
	public sealed class TReportLogConf : JceStruct 
	{
		public int iResult
		{
			get{ return _iResult;}
			set{ _iResult = value;}
		}
		public bool bReportLog
		{
			get{ return _bReportLog;}
			set{ _bReportLog = value;}
		}
		
		public TReportLogConf()
		{
		}
		private int _iResult;
		/// <summary>
		/// bReportLog defaults to true, so a new instance written without setting it sends true at
		/// tag 1. ReadFrom always reads tag 1 as required and replaces this value.
		/// </summary>
		private bool _bReportLog = true;

		#region Serialization Methods
				
		/// <summary>
		/// 序列化到Stream中
		/// </summary>
		/// <param name="_os">接收序列化内容的Stream</param>
		public override void WriteTo(JceOutputStream _os)
		{
			// iResult是一个int
			_os.Write(iResult, 0);
			// bReportLog是一个bool
			_os.Write(bReportLog, 1);
		}
		
		/// <summary>
		/// 从_is中解析出当前对象
		/// </summary>
		/// <param name="_is">需要解析的流</param>
		public override void ReadFrom(JceInputStream _is)
		{
			// 解析iResult结构
			iResult = _is.Read(iResult, (int)0, true);
			// 解析bReportLog结构
			bReportLog = _is.Read(bReportLog, (int)1, true);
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
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			// 展现iResult="int" 
			_ds.Display(iResult, "iResult");
			// 展现bReportLog="bool" 
			_ds.Display(bReportLog, "bReportLog");
		}
		#endregion Object Methods
	}
}
