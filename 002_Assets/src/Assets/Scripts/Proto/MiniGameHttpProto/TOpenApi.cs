/*
 * Holds the JCE pair for a resource or config download check. ResDownloadReq sends a mobile type
 * and a CRC value. ResDownloadRsp returns config file content as a string, a CRC, a source file
 * size and a short result code. Every field in both classes is read as required, and each class
 * uses the same tag numbers in WriteTo and ReadFrom.
 */
using System.Text;
using Wup.Jce;
#pragma warning disable 1591, 169, 219
namespace MiniGameHttpProto
{
	/// <summary>
	/// 游戏进程访问接入服http的协议接口
	/// 所有的jce结构以T开头
	/// </summary>
	public sealed class ResDownloadReq : Wup.Jce.JceStruct
	{
		private int _iMobileType;
		private int _iCrc;
		public ResDownloadReq()
		{
		}
		public int iMobileType
		{
			get
			{
				return _iMobileType;
			}
			set
			{
				_iMobileType = value;
			}
		}
		public int iCrc
		{
			get
			{
				return _iCrc;
			}
			set
			{
				_iCrc = value;
			}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iMobileType, 0);
			_os.Write(this.iCrc, 1);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			this.iMobileType = _is.Read(this.iMobileType, 0, true);
			this.iCrc = _is.Read(this.iCrc, 1, true);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.iMobileType, "iMobileType");
			_ds.Display(this.iCrc, "iCrc");
		}
	}

	public sealed class ResDownloadRsp : Wup.Jce.JceStruct
	{
		private int _iCrc;
		private int _iSrcFileSize;
		private short _nResult;
		private string _strCfgFileContent = default(string);
		/// <summary>
		/// Only the string needs initializing; the CRC, size and result start at zero.
		/// </summary>
		public ResDownloadRsp()
		{
			strCfgFileContent = string.Empty;
		}
		public string strCfgFileContent
		{
			get
			{
				return _strCfgFileContent;
			}
			set
			{
				_strCfgFileContent = value;
			}
		}
		public int iCrc
		{
			get
			{
				return _iCrc;
			}
			set
			{
				_iCrc = value;
			}
		}
		public int iSrcFileSize
		{
			get
			{
				return _iSrcFileSize;
			}
			set
			{
				_iSrcFileSize = value;
			}
		}
		public short nResult
		{
			get
			{
				return _nResult;
			}
			set
			{
				_nResult = value;
			}
		}
		/// <summary>
		/// Writes the config text first under tag 0, then the CRC, size and result under tags 1 to
		/// 3, and ReadFrom relies on this exact mapping.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.strCfgFileContent, 0);
			_os.Write(this.iCrc, 1);
			_os.Write(this.iSrcFileSize, 2);
			_os.Write(this.nResult, 3);
		}
		/// <summary>
		/// nResult is a short, so the short overload of Read is used for tag 3.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.strCfgFileContent = _is.Read(this.strCfgFileContent, 0, true);
			this.iCrc = _is.Read(this.iCrc, 1, true);
			this.iSrcFileSize = _is.Read(this.iSrcFileSize, 2, true);
			this.nResult = _is.Read(this.nResult, 3, true);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.strCfgFileContent, "strCfgFileContent");
			_ds.Display(this.iCrc, "iCrc");
			_ds.Display(this.iSrcFileSize, "iSrcFileSize");
			_ds.Display(this.nResult, "nResult");
		}
	}

}
#pragma warning restore 1591, 169, 219
