/*
 * Carries one 64-bit value, lLastTime, under tag 0, and ReadFrom treats it as optional.
 */
using Wup.Jce;
using System.Text;

namespace MiniGameClientProto
{
	public sealed class TMsgRequestAddrBookDynamic : JceStruct
	{
		
		private long _lLastTime;
		
		public TMsgRequestAddrBookDynamic()
		{
		}
		
		///<summary>
		/// 上次请求时间
		///</summary>
		public long lLastTime
		{
			get
			{
				return this._lLastTime;
			}
			set
			{
				this._lLastTime = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.lLastTime, 0);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			// A stream without tag 0 leaves lLastTime at its current value, which is 0 on a fresh
			// instance.
			this.lLastTime = _is.Read(this.lLastTime, 0, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.lLastTime, "lLastTime");
		}
		
	}
}
