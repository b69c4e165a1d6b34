/*
 * Carries a single string under tag 0, which ReadFrom treats as optional.
 */
using Wup.Jce;
using System.Text;

namespace MiniGameClientProto
{
	public sealed class TMsgRequestAddrBookCreateGroup : JceStruct
	{
		
		/// <summary>
		/// Defaults to an empty string, so a fresh instance that reads a stream without tag 0 keeps
		/// an empty name rather than null.
		/// </summary>
		private string _sGroupName = string.Empty;
		
		public TMsgRequestAddrBookCreateGroup()
		{
		}
		
		///<summary>
		/// 组名称
		///</summary>
		public string sGroupName
		{
			get
			{
				return this._sGroupName;
			}
			set
			{
				this._sGroupName = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.sGroupName, 0);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			this.sGroupName = _is.Read(this.sGroupName, 0, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.sGroupName, "sGroupName");
		}
		
	}
}
