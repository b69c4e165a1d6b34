using System;
using System.Text;
using Wup.Jce;
namespace MiniGameHttpProto
{
	/// <summary>
	/// Unlike the other responses, ret at tag 0 is optional when reading. An empty payload still
	/// parses, and ret keeps the value passed in, which is 0 on a fresh object.
	/// </summary>
	public sealed class TSetSettingRsp : JceStruct 
	{
		public int ret
		{
			get{ return _ret;}
			set{ _ret = value;}
		}
		
		public TSetSettingRsp()
		{
		}
		private int _ret;

		#region Serialization Methods
				
		/// <summary>
		/// 序列化到Stream中
		/// </summary>
		/// <param name="_os">接收序列化内容的Stream</param>
		public override void WriteTo(JceOutputStream _os)
		{
			// ret是一个int
			_os.Write(ret, 0);
		}
		
		/// <summary>
		/// 从_is中解析出当前对象
		/// </summary>
		/// <param name="_is">需要解析的流</param>
		public override void ReadFrom(JceInputStream _is)
		{
			// 解析ret结构
			ret = _is.Read(ret, (int)0, false);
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
			// 展现ret="int" 
			_ds.Display(ret, "ret");
		}
		#endregion Object Methods
	}
}
