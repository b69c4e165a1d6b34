/*
 * Holds JCE request and response records for two HTTP calls: checking an open id and open key, and
 * fetching a captcha image. Each class serializes its fields by numeric tag in WriteTo, restores
 * them by the same tags in ReadFrom, and lists them by name in Display. A field's tag is therefore
 * its identity on the wire and must not change while peers use the current numbering. String
 * fields start as empty strings in the constructors, while byte-list properties have no
 * initializer and stay null until assigned or read. Every ReadFrom here marks its fields required.
 */
using System.Text;
using System.Collections.Generic;
using Wup.Jce;
#pragma warning disable 1591, 169, 219
namespace MiniGameHttpProto
{
	// proto file for jce-csharp proto define
	// for all http

	// check opentoken and open key validation
	public sealed class CheckOpenKeyReq : Wup.Jce.JceStruct
	{
		// all param should be unescape
		// openid from store by store_openid api
		private string _open_id = default(string);
		// openkey store in cookie
		private string _open_key = default(string);
		private string _pf = default(string);
		/// <summary>
		/// Starts all three strings empty rather than null, so WriteTo gets non-null values even
		/// when a caller sets nothing.
		/// </summary>
		public CheckOpenKeyReq()
		{
			// all param should be unescape
			// openid from store by store_openid api
			open_id = string.Empty;
			// openkey store in cookie
			open_key = string.Empty;
			pf = string.Empty;
		}
		public string open_id
		{
			get
			{
				return _open_id;
			}
			set
			{
				_open_id = value;
			}
		}
		public string open_key
		{
			get
			{
				return _open_key;
			}
			set
			{
				_open_key = value;
			}
		}
		public string pf
		{
			get
			{
				return _pf;
			}
			set
			{
				_pf = value;
			}
		}
		/// <summary>
		/// Writes open_id, open_key and pf under tags 0, 1 and 2 in that order, and ReadFrom
		/// expects the same mapping.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			// all param should be unescape
			// openid from store by store_openid api
			_os.Write(this.open_id, 0);
			// openkey store in cookie
			_os.Write(this.open_key, 1);
			_os.Write(this.pf, 2);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			// all param should be unescape
			// openid from store by store_openid api
			this.open_id = _is.Read(this.open_id, 0, true);
			// openkey store in cookie
			this.open_key = _is.Read(this.open_key, 1, true);
			this.pf = _is.Read(this.pf, 2, true);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			// all param should be unescape
			// openid from store by store_openid api
			_ds.Display(this.open_id, "open_id");
			// openkey store in cookie
			_ds.Display(this.open_key, "open_key");
			_ds.Display(this.pf, "pf");
		}
	}
	public sealed class CheckOpenKeyRsp : Wup.Jce.JceStruct
	{
		private int _result;
		private long _uin;
		private int _skey_deadline;
		private string _msg = default(string);
		private string _open_id = default(string);
		private string _new_open_key = default(string);
		/// <summary>
		/// Only the three strings are initialized; result, uin and skey_deadline start at zero and
		/// skey stays null.
		/// </summary>
		public CheckOpenKeyRsp()
		{
			msg = string.Empty;
			open_id = string.Empty;
			new_open_key = string.Empty;
		}
		public int result
		{
			get
			{
				return _result;
			}
			set
			{
				_result = value;
			}
		}
		public string msg
		{
			get
			{
				return _msg;
			}
			set
			{
				_msg = value;
			}
		}
		public long uin
		{
			get
			{
				return _uin;
			}
			set
			{
				_uin = value;
			}
		}
		public string open_id
		{
			get
			{
				return _open_id;
			}
			set
			{
				_open_id = value;
			}
		}
		// new openkey rsp even openkey not exipre, client update only last request
		public string new_open_key
		{
			get
			{
				return _new_open_key;
			}
			set
			{
				_new_open_key = value;
			}
		}
		// from accpass if result = 0
		public System.Collections.Generic.List<byte> skey
		{
			// This is an auto-property with no backing field, so it gets no value from the
			// constructor and is null until set or read.
			get;
			set;
		}
		// skey deadline
		public int skey_deadline
		{
			get
			{
				return _skey_deadline;
			}
			set
			{
				_skey_deadline = value;
			}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.result, 0);
			_os.Write(this.msg, 1);
			_os.Write(this.uin, 2);
			_os.Write(this.open_id, 3);
			_os.Write(this.new_open_key, 4);
			_os.Write(this.skey, 5);
			_os.Write(this.skey_deadline, 6);
		}
		/// <summary>
		/// Reads tags 0 through 6 in ascending order, all required. The byte list comes back
		/// through a Read overload whose result needs the cast to List&lt;byte&gt;.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.result = _is.Read(this.result, 0, true);
			this.msg = _is.Read(this.msg, 1, true);
			this.uin = _is.Read(this.uin, 2, true);
			this.open_id = _is.Read(this.open_id, 3, true);
			this.new_open_key = _is.Read(this.new_open_key, 4, true);
			this.skey = (System.Collections.Generic.List<byte>)_is.Read(this.skey, 5, true);
			this.skey_deadline = _is.Read(this.skey_deadline, 6, true);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.result, "result");
			_ds.Display(this.msg, "msg");
			_ds.Display(this.uin, "uin");
			_ds.Display(this.open_id, "open_id");
			_ds.Display(this.new_open_key, "new_open_key");
			// from accpass if result = 0
			_ds.Display(this.skey, "skey");
			_ds.Display(this.skey_deadline, "skey_deadline");
		}
	}

	public sealed class GetCaptchaReq : Wup.Jce.JceStruct
	{
		/// <summary>
		/// Both members are auto-properties, so the type has no private fields, and a new request
		/// carries uUid 0 and nUidType 0.
		/// </summary>
		public GetCaptchaReq()
		{
		}
		// 真实UID
		public long uUid
		{
			get;
			set;
		}
		// UID类型
		public short nUidType
		{
			get;
			set;
		}
		public override void WriteTo(JceOutputStream _os)
		{
			// 真实UID
			_os.Write(this.uUid, 0);
			// UID类型
			_os.Write(this.nUidType, 1);
		}
		/// <summary>
		/// The current values are passed to Read as typed defaults, which selects the long and
		/// short overloads matching each field.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			// 真实UID
			this.uUid = _is.Read(this.uUid, 0, true);
			// UID类型
			this.nUidType = _is.Read(this.nUidType, 1, true);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			// 真实UID
			_ds.Display(this.uUid, "uUid");
			// UID类型
			_ds.Display(this.nUidType, "nUidType");
		}
	}

	public sealed class GetCaptchaRsp : Wup.Jce.JceStruct
	{
		private int _iRet;
		private int _iPicType;
		private string _strMsg = default(string);
		private string _strPicSig = default(string);
		/// <summary>
		/// Strings start empty, iRet and iPicType start at zero, and vecPicData stays null until
		/// ReadFrom fills it.
		/// </summary>
		public GetCaptchaRsp()
		{
			strMsg = string.Empty;
			strPicSig = string.Empty;
		}
		public int iRet
		{
			get
			{
				return _iRet;
			}
			set
			{
				_iRet = value;
			}
		}
		public string strMsg
		{
			get
			{
				return _strMsg;
			}
			set
			{
				_strMsg = value;
			}
		}
		public int iPicType
		{
			get
			{
				return _iPicType;
			}
			set
			{
				_iPicType = value;
			}
		}
		public string strPicSig
		{
			get
			{
				return _strPicSig;
			}
			set
			{
				_strPicSig = value;
			}
		}
		public System.Collections.Generic.List<byte> vecPicData
		{
			get;
			set;
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iRet, 0);
			_os.Write(this.strMsg, 1);
			_os.Write(this.iPicType, 2);
			_os.Write(this.strPicSig, 3);
			_os.Write(this.vecPicData, 4);
		}
		/// <summary>
		/// Restores the five tags in the same order WriteTo emits them, all required. A response
		/// without image bytes under tag 4 is rejected rather than left with a null list.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.iRet = _is.Read(this.iRet, 0, true);
			this.strMsg = _is.Read(this.strMsg, 1, true);
			this.iPicType = _is.Read(this.iPicType, 2, true);
			this.strPicSig = _is.Read(this.strPicSig, 3, true);
			this.vecPicData = (System.Collections.Generic.List<byte>)_is.Read(this.vecPicData, 4, true);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.iRet, "iRet");
			_ds.Display(this.strMsg, "strMsg");
			_ds.Display(this.iPicType, "iPicType");
			_ds.Display(this.strPicSig, "strPicSig");
			_ds.Display(this.vecPicData, "vecPicData");
		}
	}
}
