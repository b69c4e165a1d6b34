/*
 * Carries a result code at tag 0, the only required tag, followed by a command ID, a level, a
 * deadline and two flags under optional tags 1 to 5. All are written as a Jce record and printed
 * by name.
 */
#region Using directives

using System.Text;
using Wup.Jce;

#endregion

namespace MiniGameClientProto
{
	public sealed class TVipBuyRet : JceStruct
	{
		
		private int _ret = 0;
		private int _cmdid = 0;
		/// <summary>
		/// The level and deadline are ints written under tags 2 and 3, and both default to 0.
		/// </summary>
		private int _vip_level = 0;
		private int _vip_deadline = 0;
		/// <summary>
		/// Both flags default to true, so a reply that carries only ret leaves a fresh instance
		/// with vip_bq and vip_mfbq true and the int fields at 0.
		/// </summary>
		private bool _vip_bq = true;
		private bool _vip_mfbq = true;
		
		public TVipBuyRet()
		{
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
		
		public int cmdid
		{
			get
			{
				return _cmdid;
			}
			set
			{
				_cmdid = value;
			}
		}
		
		public int vip_level
		{
			get
			{
				return _vip_level;
			}
			set
			{
				_vip_level = value;
			}
		}
		
		public int vip_deadline
		{
			get
			{
				return _vip_deadline;
			}
			set
			{
				_vip_deadline = value;
			}
		}
		
		public bool vip_bq
		{
			get
			{
				return _vip_bq;
			}
			set
			{
				_vip_bq = value;
			}
		}
		
		public bool vip_mfbq
		{
			get
			{
				return _vip_mfbq;
			}
			set
			{
				_vip_mfbq = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(ret, 0);
			_os.Write(cmdid, 1);
			_os.Write(vip_level, 2);
			_os.Write(vip_deadline, 3);
			_os.Write(vip_bq, 4);
			_os.Write(vip_mfbq, 5);
		}

		/// <summary>
		/// Only ret is required. Reading a reply that holds just tag 0 keeps every other property
		/// at the value passed in.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			ret = _is.Read(ret, 0, true);
			cmdid = _is.Read(cmdid, 1, false);
			vip_level = _is.Read(vip_level, 2, false);
			vip_deadline = _is.Read(vip_deadline, 3, false);
			vip_bq = _is.Read(vip_bq, 4, false);
			vip_mfbq = _is.Read(vip_mfbq, 5, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(ret, "ret");
			_ds.Display(cmdid, "cmdid");
			_ds.Display(vip_level, "vip_level");
			_ds.Display(vip_deadline, "vip_deadline");
			_ds.Display(vip_bq, "vip_bq");
			_ds.Display(vip_mfbq, "vip_mfbq");
		}

	}
}
