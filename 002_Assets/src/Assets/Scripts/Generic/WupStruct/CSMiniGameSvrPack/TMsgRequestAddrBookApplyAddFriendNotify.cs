/*
 * Holds one 64-bit request time under tag 0, and serializes, reads and displays only that field.
 */
using Wup.Jce;
using System.Text;

namespace MiniGameClientProto
{
	public sealed class TMsgRequestAddrBookApplyAddFriendNotify : JceStruct
	{
		
		private long _lReqTime;
		
		public TMsgRequestAddrBookApplyAddFriendNotify()
		{
		}
		
		///<summary>
		/// 请求时间
		///</summary>
		public long lReqTime
		{
			get
			{
				return this._lReqTime;
			}
			set
			{
				this._lReqTime = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.lReqTime, 0);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			// The tag is optional, so a fresh instance that reads a stream without tag 0 keeps
			// lReqTime at 0.
			this.lReqTime = _is.Read(this.lReqTime, 0, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.lReqTime, "lReqTime");
		}
		
	}
}
