/*
 * Mirrors TTransHttpReq, with the response body in place of the request body. It uses the same tag
 * numbers 0 to 4, the same required tags 0 to 3 and the same optional strExtString at tag 4.
 */
#region Using directives

using System.Text;
using Wup.Jce;
using System.Collections.Generic;

#endregion

namespace MiniGameClientProto
{
	public sealed class TTransHttpRsp : JceStruct
	{
		
		private int _iCmdID = 0;
		private string _strURL = string.Empty;
		private string _strExtData = string.Empty;
		private string _strExtString = string.Empty;
		
		public TTransHttpRsp()
		{
		}

		/// <summary>
		/// Response body bytes at tag 0. The property has no initializer, so it is null on a fresh
		/// instance until assigned or read.
		/// </summary>
		public List<byte> httpRsp {
			get;
			set;
		}
		
		public string strURL
		{
			get
			{
				return _strURL;
			}
			set
			{
				_strURL = value;
			}
		}
		
		public int iCmdID
		{
			get
			{
				return _iCmdID;
			}
			set
			{
				_iCmdID = value;
			}
		}
		
		public string strExtData
		{
			get
			{
				return _strExtData;
			}
			set
			{
				_strExtData = value;
			}
		}
		
		public string strExtString
		{
			get
			{
				return _strExtString;
			}
			set
			{
				_strExtString = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(httpRsp, 0);
			_os.Write(strURL, 1);
			_os.Write(iCmdID, 2);
			_os.Write(strExtData, 3);
			_os.Write(strExtString, 4);
		}

		/// <summary>
		/// Because strExtString is optional, a reply without tag 4 keeps the value passed in, which
		/// is the empty string on a fresh instance.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.httpRsp = (List<byte>)_is.Read<List<byte>>(httpRsp, 0, true);
			strURL = _is.Read(strURL, 1, true);
			iCmdID = _is.Read(iCmdID, 2, true);
			strExtData = _is.Read(strExtData, 3, true);
			strExtString = _is.Read(strExtString, 4, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display<byte>(httpRsp, "httpRsp");
			_ds.Display(strURL, "strURL");
			_ds.Display(iCmdID, "iCmdID");
			_ds.Display(strExtData, "strExtData");
			_ds.Display(strExtString, "strExtString");
		}

	}
}
