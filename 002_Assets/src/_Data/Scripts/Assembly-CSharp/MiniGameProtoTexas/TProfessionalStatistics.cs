/*
 * A Jce struct of seven int statistics on tags 0 to 6, written, read and displayed in that order.
 * Tags 0 to 5 are required and only win, on tag 6, is optional. A payload carrying just the first
 * six still decodes, with win left at its current value, which is 0 on a fresh object.
 */
namespace MiniGameProtoTexas
{
	using Wup.Jce;
	using System.Text;
	
	public sealed class TProfessionalStatistics : JceStruct
	{
		/// <summary>
		/// All seven fields are plain ints starting at 0. The struct stores whatever the sender put
		/// in and applies no scaling or range checks.
		/// </summary>
		private int _vpip = (int)0;
		public int vpip
		{
			get
			{
				return this._vpip;
			}
			set
			{
				this._vpip = value;
			}
		}

		private int _pfr = (int)0;
		public int pfr
		{
			get
			{
				return this._pfr;
			}
			set
			{
				this._pfr = value;
			}
		}

		private int _af = (int)0;
		public int af
		{
			get
			{
				return this._af;
			}
			set
			{
				this._af = value;
			}
		}

		private int _cb = (int)0;
		public int cb
		{
			get
			{
				return this._cb;
			}
			set
			{
				this._cb = value;
			}
		}

		private int _wtsd = (int)0;
		public int wtsd
		{
			get
			{
				return this._wtsd;
			}
			set
			{
				this._wtsd = value;
			}
		}

		private int _bb = (int)0;
		public int bb
		{
			get
			{
				return this._bb;
			}
			set
			{
				this._bb = value;
			}
		}

		private int _win = (int)0;
		public int win
		{
			get
			{
				return this._win;
			}
			set
			{
				this._win = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.vpip, 0);
			_os.Write(this.pfr, 1);
			_os.Write(this.af, 2);
			_os.Write(this.cb, 3);
			_os.Write(this.wtsd, 4);
			_os.Write(this.bb, 5);
			_os.Write(this.win, 6);
		}
		/// <summary>
		/// Changing win's flag to required, or making any of the first six optional, changes which
		/// payloads are accepted.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.vpip =  _is.Read(this.vpip, 0, true);
			this.pfr =  _is.Read(this.pfr, 1, true);
			this.af =  _is.Read(this.af, 2, true);
			this.cb =  _is.Read(this.cb, 3, true);
			this.wtsd =  _is.Read(this.wtsd, 4, true);
			this.bb =  _is.Read(this.bb, 5, true);
			this.win =  _is.Read(this.win, 6, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.vpip, "vpip");
			_ds.Display(this.pfr, "pfr");
			_ds.Display(this.af, "af");
			_ds.Display(this.cb, "cb");
			_ds.Display(this.wtsd, "wtsd");
			_ds.Display(this.bb, "bb");
			_ds.Display(this.win, "win");
		}
	}

}
