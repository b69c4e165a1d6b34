/*
 * Wraps one 64-bit uin under tag 0. ReadFrom treats it as optional and falls back to the current
 * value.
 */
using Wup.Jce;
using System.Text;

namespace MiniGameClientProto
{
	public sealed class TMsgRequestCareerMain : JceStruct
	{
		
		private long _lUin;
		
		public TMsgRequestCareerMain()
		{
		}
		
		///<summary>
		/// 用户UIN
		///</summary>
		public long lUin
		{
			get
			{
				return this._lUin;
			}
			set
			{
				this._lUin = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.lUin, 0);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			this.lUin = _is.Read(this.lUin, 0, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.lUin, "lUin");
		}
		
	}
}
