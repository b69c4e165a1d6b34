/*
 * A Jce struct wrapping an int version on tag 0 and a raw byte list on tag 1, both required on
 * read. The bytes pass through unparsed. How nVersion relates to them is up to the code that
 * builds or consumes vecData.
 */
namespace MiniGameProtoTexasSO
{
	using Wup.Jce;
	using System.Collections.Generic;
	using System.Text;
	
	public sealed class TFirstAllin : JceStruct
	{
		private int _nVersion = (int)0;
		public int nVersion
		{
			get
			{
				return this._nVersion;
			}
			set
			{
				this._nVersion = value;
			}
		}

		public List<byte> vecData{ get; set; }
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.nVersion, 0);
			_os.Write(this.vecData, 1);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			this.nVersion =  _is.Read(this.nVersion, 0, true);
			this.vecData = (List<byte>)_is.Read(this.vecData, 1, true);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.nVersion, "nVersion");
			_ds.Display<byte>(this.vecData, "vecData");
		}
	}

}
