/*
 * Wraps an int group id under tag 0, which is required on read. The friend-retreat struct carries
 * the same kind of field as a long.
 */
using Wup.Jce;
using System.Text;

namespace MiniGameClientProto
{
	public sealed class TMsgRequestAddrBookRetreatGroup : JceStruct
	{
		
		private int _iGroupID;
		
		public TMsgRequestAddrBookRetreatGroup()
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
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iGroupID, 0);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			this.iGroupID = _is.Read(this.iGroupID, 0, true);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.iGroupID, "iGroupID");
		}
		
	}
}
