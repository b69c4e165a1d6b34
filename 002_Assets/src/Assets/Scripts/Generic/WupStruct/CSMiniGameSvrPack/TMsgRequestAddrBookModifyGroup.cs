/*
 * Sends an int group id under tag 0, a name string under tag 1 and an intro string under tag 2.
 * ReadFrom requires the id but treats both strings as optional.
 */
using Wup.Jce;
using System.Text;

namespace MiniGameClientProto
{
	public sealed class TMsgRequestAddrBookModifyGroup : JceStruct
	{
		
		private int _iGroupId;
		
		/// <summary>
		/// Both strings start out empty, so a fresh instance writes empty name and intro tags
		/// rather than null ones.
		/// </summary>
		private string _strGroupName = string.Empty;
		
		private string _strGroupIntro = string.Empty;
		
		public TMsgRequestAddrBookModifyGroup()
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
		
		///<summary>
		/// 组名称
		///</summary>
		public string strGroupName
		{
			get
			{
				return this._strGroupName;
			}
			set
			{
				this._strGroupName = value;
			}
		}
		
		///<summary>
		/// 组简介
		///</summary>
		public string strGroupIntro
		{
			get
			{
				return this._strGroupIntro;
			}
			set
			{
				this._strGroupIntro = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iGroupId, 0);
			_os.Write(this.strGroupName, 1);
			_os.Write(this.strGroupIntro, 2);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			this.iGroupId = _is.Read(this.iGroupId, 0, true);
			// An absent name or intro tag keeps the current string, which is empty on a fresh
			// instance. Readers therefore get an empty string, not null, for text the stream does
			// not hold.
			this.strGroupName = _is.Read(this.strGroupName, 1, false);
			this.strGroupIntro = _is.Read(this.strGroupIntro, 2, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.iGroupId, "iGroupId");
			_ds.Display(this.strGroupName, "strGroupName");
			_ds.Display(this.strGroupIntro, "strGroupIntro");
		}
		
	}
}
