/*
 * Wraps one int group id under tag 0, which ReadFrom requires, and serializes, reads and displays
 * only that field.
 */
using Wup.Jce;
using System.Text;

namespace MiniGameClientProto
{
	public sealed class TMsgRequestAddrBookGroupBoard : JceStruct
	{
		
		private int _iGroupId;
		
		public TMsgRequestAddrBookGroupBoard()
		{
		}
		
		///<summary>
		/// 组Id
		///</summary>
		public int iGroupId
		{
			get
			{
				return this._iGroupId;
			}
			set
			{
				this._iGroupId = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iGroupId, 0);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			this.iGroupId = _is.Read(this.iGroupId, 0, true);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.iGroupId, "iGroupId");
		}
		
	}
}
