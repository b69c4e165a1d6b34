/*
 * Sends a search key as a string under tag 0, which is required on read. The key is a string even
 * though the ids in the other structs of this set are numeric.
 */
using Wup.Jce;
using System.Text;

namespace MiniGameClientProto
{
	public sealed class TMsgRequestAddrBookFindFriendAndGroup : JceStruct
	{
		
		private string _strFindId = string.Empty;
		
		public TMsgRequestAddrBookFindFriendAndGroup()
		{
		}
		
		///<summary>
		/// UIN or 组Id
		///</summary>
		public string strFindId
		{
			get
			{
				return this._strFindId;
			}
			set
			{
				this._strFindId = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.strFindId, 0);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			// The initial empty string is what gets passed in as the current value.
			this.strFindId = _is.Read(this.strFindId, 0, true);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.strFindId, "strFindId");
		}
		
	}
}
