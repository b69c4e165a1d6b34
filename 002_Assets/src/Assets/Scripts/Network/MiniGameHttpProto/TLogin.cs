/*
 * Declares the JCE records exchanged by a login call, plus a small class of string constants.
 * Login_req carries a numeric uin, a string skey and a channel number. Login_rsp returns a status,
 * a message, the uin, platform and open-id strings, and a byte-list skey. Both read every tag as
 * optional, so a payload missing some tags still decodes. The missing fields keep whatever value
 * the object held before ReadFrom, which on a fresh instance is zero, an empty string or null.
 */
using System.Text;
using System.Collections.Generic;
using Wup.Jce;
#pragma warning disable 1591, 169, 219
namespace MiniGameHttpProto
{
	public sealed class Login_req : Wup.Jce.JceStruct
	{
		private long _uin;
		private int _uid_channel;
		private string _skey = default(string);
		/// <summary>
		/// Only skey needs initializing; uin and uid_channel are value types and start at zero.
		/// </summary>
		public Login_req()
		{
			skey = string.Empty;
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
		public string skey
		{
			get
			{
				return _skey;
			}
			set
			{
				_skey = value;
			}
		}
		public int uid_channel
		{
			get
			{
				return _uid_channel;
			}
			set
			{
				_uid_channel = value;
			}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.uin, 0);
			_os.Write(this.skey, 1);
			_os.Write(this.uid_channel, 2);
		}
		/// <summary>
		/// All three reads pass false for the required flag. For example, a payload with only tag 0
		/// sets uin and leaves skey and uid_channel unchanged.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.uin = _is.Read(this.uin, 0, false);
			this.skey = _is.Read(this.skey, 1, false);
			this.uid_channel = _is.Read(this.uid_channel, 2, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.uin, "uin");
			_ds.Display(this.skey, "skey");
			_ds.Display(this.uid_channel, "uid_channel");
		}
	}

	public sealed class Login_rsp : Wup.Jce.JceStruct
	{
		private int _step;
		private int _ret;
		private long _uin;
		private string _msg = default(string);
		private string _pf = default(string);
		private string _openid = default(string);
		private string _openkey = default(string);
		private string _pfkey = default(string);
		/// <summary>
		/// Five strings start empty, step, ret and uin start at zero, and the skey byte list has no
		/// initializer.
		/// </summary>
		public Login_rsp()
		{
			msg = string.Empty;
			pf = string.Empty;
			openid = string.Empty;
			openkey = string.Empty;
			pfkey = string.Empty;
		}
		// 1标示超时失效，需要重新登录
		public int step
		{
			get
			{
				return _step;
			}
			set
			{
				_step = value;
			}
		}
		public int ret
		{
			get
			{
				return _ret;
			}
			set
			{
				_ret = value;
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
		public string openid
		{
			get
			{
				return _openid;
			}
			set
			{
				_openid = value;
			}
		}
		public string openkey
		{
			get
			{
				return _openkey;
			}
			set
			{
				_openkey = value;
			}
		}
		public string pfkey
		{
			get
			{
				return _pfkey;
			}
			set
			{
				_pfkey = value;
			}
		}
		/// <summary>
		/// Unlike Login_req, where skey is a string, here skey is a list of bytes under tag 8, so
		/// the two are not interchangeable.
		/// </summary>
		public System.Collections.Generic.List<byte> skey
		{
			get;
			set;
		}
		public override void WriteTo(JceOutputStream _os)
		{
			// 1标示超时失效，需要重新登录
			_os.Write(this.step, 0);
			_os.Write(this.ret, 1);
			_os.Write(this.msg, 2);
			_os.Write(this.uin, 3);
			_os.Write(this.pf, 4);
			_os.Write(this.openid, 5);
			_os.Write(this.openkey, 6);
			_os.Write(this.pfkey, 7);
			_os.Write(this.skey, 8);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			// 1标示超时失效，需要重新登录
			this.step = _is.Read(this.step, 0, false);
			this.ret = _is.Read(this.ret, 1, false);
			this.msg = _is.Read(this.msg, 2, false);
			this.uin = _is.Read(this.uin, 3, false);
			this.pf = _is.Read(this.pf, 4, false);
			this.openid = _is.Read(this.openid, 5, false);
			this.openkey = _is.Read(this.openkey, 6, false);
			this.pfkey = _is.Read(this.pfkey, 7, false);
			this.skey = (List<byte>)_is.Read(this.skey, 8, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			// 1标示超时失效，需要重新登录
			_ds.Display(this.step, "step");
			_ds.Display(this.ret, "ret");
			_ds.Display(this.msg, "msg");
			_ds.Display(this.uin, "uin");
			_ds.Display(this.pf, "pf");
			_ds.Display(this.openid, "openid");
			_ds.Display(this.openkey, "openkey");
			_ds.Display(this.pfkey, "pfkey");
			_ds.Display(this.skey, "skey");
		}
	}
	/// <summary>
	/// Groups two string constants that begin with '$'. Because the class is internal, they are
	/// reachable only from this assembly.
	/// </summary>
	internal class Const{
	    public const string GIGT_MSG_TEMPLATE_VAR_NICKNAME = "$NICKNAME";
	    public const string GIFT_MSG_TEMPLATE_VAR_PLATFORM_NAME = "$PLATFORM_NAME";
	}
}
#pragma warning restore 1591, 169, 219
