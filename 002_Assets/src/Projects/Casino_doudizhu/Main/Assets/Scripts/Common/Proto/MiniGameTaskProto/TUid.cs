/*
 * Identity struct carried by each task request in this namespace. It holds a long uin, an integer
 * game id and an open id string under required tags 0, 1 and 2. It is separate from the TUid in
 * MiniGameHttpProto.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameTaskProto
{
	public sealed class TUid : JceStruct
	{
		private long _lUin;
		private int _iGameID;
		/// <summary>
		/// Starts as an empty string, so an unassigned open id is empty rather than null.
		/// </summary>
		private string _sOpenID = string.Empty;
		
		public TUid()
		{
		}
		
		public long lUin
		{
			get
			{
				return _lUin;
			}
			set
			{
				_lUin = value;
			}
		}

		public int iGameID
		{
			get
			{
				return _iGameID;
			}
			set
			{
				_iGameID = value;
			}
		}

		public string sOpenID
		{
			get
			{
				return _sOpenID;
			}
			set
			{
				_sOpenID = value;
			}
		}

		#region Serialization Methods

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.lUin, 0);
			_os.Write(this.iGameID, 1);
			_os.Write(this.sOpenID, 2);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			this.lUin = _is.Read(this.lUin, 0, true);
			this.iGameID = _is.Read(this.iGameID, 1, true);
			this.sOpenID = _is.Read(this.sOpenID, 2, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.lUin, "lUin");
            _ds.Display(this.iGameID, "iGameID");
            _ds.Display(this.sOpenID, "sOpenID");
		}

		#endregion
	}
}
