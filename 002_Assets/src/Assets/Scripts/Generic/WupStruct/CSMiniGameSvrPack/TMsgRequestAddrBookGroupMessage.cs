/*
 * Pairs an int group id under tag 0 with a 64-bit request time under tag 1.
 */
using Wup.Jce;
using System.Text;

namespace MiniGameClientProto
{
	public sealed class TMsgRequestAddrBookGroupMessage : JceStruct
	{
		
		private int _iGroupID;
		
		private long _lReqTime;
		
		public TMsgRequestAddrBookGroupMessage()
		{
		}
		
		///<summary>
		/// 组ID
		///</summary>
		public int iGroupID
		{
			get
			{
				return this._iGroupID;
			}
			set
			{
				this._iGroupID = value;
			}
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
			_os.Write(this.iGroupID, 0);
			_os.Write(this.lReqTime, 1);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			this.iGroupID = _is.Read(this.iGroupID, 0, true);
			// Only the group id is required. A stream without tag 1 keeps lReqTime at its current
			// value, 0 for a fresh instance, so a message that leaves out the time still decodes.
			this.lReqTime = _is.Read(this.lReqTime, 1, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.iGroupID, "iGroupID");
			_ds.Display(this.lReqTime, "lReqTime");
		}
		
	}
}
