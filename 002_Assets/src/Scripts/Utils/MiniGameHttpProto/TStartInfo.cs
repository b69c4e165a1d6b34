/*
 * Carries start-up upgrade data: an upgrade type and version, a download URL with package size and
 * hash, a resource base URL and a message. It also holds fields named for CRCs and for an
 * incremental package with its own size and URL. WriteTo writes the thirteen fields as tags 0 to
 * 12 in property order. ReadFrom reads tags 0 to 5 as required and tags 6 to 12 as optional,
 * passing each current value as the fallback, so a stream that holds only the first six still
 * parses. Display prints all thirteen fields in tag order.
 */
using System;
using System.Text;
using Wup.Jce;
namespace MiniGameHttpProto
{
	public sealed class TStartInfo : JceStruct 
	{
		public int upgradeType
		{
			get{ return _upgradeType;}
			set{ _upgradeType = value;}
		}
		public int upgradeVersion
		{
			get{ return _upgradeVersion;}
			set{ _upgradeVersion = value;}
		}
		/// <summary>
		/// downUrl is required tag 2. The other URL, incDownUrl, is optional tag 12.
		/// </summary>
		public string downUrl
		{
			get{ return _downUrl;}
			set{ _downUrl = value;}
		}
		/// <summary>
		/// pkgSize and pkgIncSize are 32-bit ints, so they cannot hold sizes above int.MaxValue
		/// (2,147,483,647).
		/// </summary>
		public int pkgSize
		{
			get{ return _pkgSize;}
			set{ _pkgSize = value;}
		}
		public string pkgHash
		{
			get{ return _pkgHash;}
			set{ _pkgHash = value;}
		}
		public string resBaseUrl
		{
			get{ return _resBaseUrl;}
			set{ _resBaseUrl = value;}
		}
		public string upgradeMsg
		{
			get{ return _upgradeMsg;}
			set{ _upgradeMsg = value;}
		}
		public string pkgFullCrc
		{
			get{ return _pkgFullCrc;}
			set{ _pkgFullCrc = value;}
		}
		/// <summary>
		/// supportIncStatus is an int, not a bool, and this class gives its values no meaning. As
		/// tag 8 it is optional and falls back to its current value, which is 0 on a fresh
		/// instance.
		/// </summary>
		public int supportIncStatus
		{
			get{ return _supportIncStatus;}
			set{ _supportIncStatus = value;}
		}
		public string pkgIncCrc
		{
			get{ return _pkgIncCrc;}
			set{ _pkgIncCrc = value;}
		}
		public int pkgIncSize
		{
			get{ return _pkgIncSize;}
			set{ _pkgIncSize = value;}
		}
		public string pkgLastCrc
		{
			get{ return _pkgLastCrc;}
			set{ _pkgLastCrc = value;}
		}
		public string incDownUrl
		{
			get{ return _incDownUrl;}
			set{ _incDownUrl = value;}
		}
		
		public TStartInfo()
		{
		}
		/// <summary>
		/// The fields are grouped with ints before strings, which does not match tag order. The
		/// tags are set only in WriteTo and ReadFrom.
		/// </summary>
		private int _upgradeType;
		private int _upgradeVersion;
		private int _pkgSize;
		private int _supportIncStatus;
		private int _pkgIncSize;
		/// <summary>
		/// Every string starts empty. For the optional string tags 6, 7, 9, 11 and 12, this empty
		/// value is what ReadFrom passes as the fallback on a fresh instance.
		/// </summary>
		private string _downUrl = "";
		private string _pkgHash = "";
		private string _resBaseUrl = "";
		private string _upgradeMsg = "";
		private string _pkgFullCrc = "";
		private string _pkgIncCrc = "";
		private string _pkgLastCrc = "";
		private string _incDownUrl = "";

		#region Serialization Methods
				
		/// <summary>
		/// 序列化到Stream中
		/// </summary>
		/// <param name="_os">接收序列化内容的Stream</param>
		public override void WriteTo(JceOutputStream _os)
		{
			// upgradeType是一个int
			_os.Write(upgradeType, 0);
			// upgradeVersion是一个int
			_os.Write(upgradeVersion, 1);
			// downUrl是一个string
			_os.Write(downUrl, 2);
			// pkgSize是一个int
			_os.Write(pkgSize, 3);
			// pkgHash是一个string
			_os.Write(pkgHash, 4);
			// resBaseUrl是一个string
			_os.Write(resBaseUrl, 5);
			// upgradeMsg是一个string
			_os.Write(upgradeMsg, 6);
			// pkgFullCrc是一个string
			_os.Write(pkgFullCrc, 7);
			// supportIncStatus是一个int
			_os.Write(supportIncStatus, 8);
			// pkgIncCrc是一个string
			_os.Write(pkgIncCrc, 9);
			// pkgIncSize是一个int
			_os.Write(pkgIncSize, 10);
			// pkgLastCrc是一个string
			_os.Write(pkgLastCrc, 11);
			// incDownUrl是一个string
			_os.Write(incDownUrl, 12);
		}
		
		/// <summary>
		/// 从_is中解析出当前对象
		/// </summary>
		/// <param name="_is">需要解析的流</param>
		public override void ReadFrom(JceInputStream _is)
		{
			// 解析upgradeType结构
			upgradeType = _is.Read(upgradeType, (int)0, true);
			// 解析upgradeVersion结构
			upgradeVersion = _is.Read(upgradeVersion, (int)1, true);
			// 解析downUrl结构
			downUrl = _is.Read(downUrl, (int)2, true);
			// 解析pkgSize结构
			pkgSize = _is.Read(pkgSize, (int)3, true);
			// 解析pkgHash结构
			pkgHash = _is.Read(pkgHash, (int)4, true);
			// 解析resBaseUrl结构
			resBaseUrl = _is.Read(resBaseUrl, (int)5, true);
			// 解析upgradeMsg结构
			upgradeMsg = _is.Read(upgradeMsg, (int)6, false);
			// 解析pkgFullCrc结构
			pkgFullCrc = _is.Read(pkgFullCrc, (int)7, false);
			// 解析supportIncStatus结构
			supportIncStatus = _is.Read(supportIncStatus, (int)8, false);
			// 解析pkgIncCrc结构
			pkgIncCrc = _is.Read(pkgIncCrc, (int)9, false);
			// 解析pkgIncSize结构
			pkgIncSize = _is.Read(pkgIncSize, (int)10, false);
			// 解析pkgLastCrc结构
			pkgLastCrc = _is.Read(pkgLastCrc, (int)11, false);
			// 解析incDownUrl结构
			incDownUrl = _is.Read(incDownUrl, (int)12, false);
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
			// Display prints all thirteen fields, tags 0 through 12, at the depth given by _level.
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			// 展现upgradeType="int" 
			_ds.Display(upgradeType, "upgradeType");
			// 展现upgradeVersion="int" 
			_ds.Display(upgradeVersion, "upgradeVersion");
			// 展现downUrl="string" 
			_ds.Display(downUrl, "downUrl");
			// 展现pkgSize="int" 
			_ds.Display(pkgSize, "pkgSize");
			// 展现pkgHash="string" 
			_ds.Display(pkgHash, "pkgHash");
			// 展现resBaseUrl="string" 
			_ds.Display(resBaseUrl, "resBaseUrl");
			// 展现upgradeMsg="string" 
			_ds.Display(upgradeMsg, "upgradeMsg");
			// 展现pkgFullCrc="string" 
			_ds.Display(pkgFullCrc, "pkgFullCrc");
			// 展现supportIncStatus="int" 
			_ds.Display(supportIncStatus, "supportIncStatus");
			// 展现pkgIncCrc="string" 
			_ds.Display(pkgIncCrc, "pkgIncCrc");
			// 展现pkgIncSize="int" 
			_ds.Display(pkgIncSize, "pkgIncSize");
			// 展现pkgLastCrc="string" 
			_ds.Display(pkgLastCrc, "pkgLastCrc");
			// 展现incDownUrl="string" 
			_ds.Display(incDownUrl, "incDownUrl");
		}
		#endregion Object Methods
	}
}
