/*
 * Describes an event tied to a user. A short event ID and an int uin sit under required tags 0 and
 * 1, and a nickname string and a face URL string sit under optional tags 2 and 3.
 */
#region Using directives

using System.Text;
using Wup.Jce;

#endregion

namespace MiniGameClientProto
{
	public sealed class TViewEvent : JceStruct
	{
		
		private short _nEventID = 0;
		private int _iUin = 0;
		private string _strNickName = string.Empty;
		private string _faceUrl = string.Empty;
		
		public TViewEvent()
		{
		}
		
		public short nEventID
		{
			get
			{
				return _nEventID;
			}
			set
			{
				_nEventID = value;
			}
		}
		
		public int iUin
		{
			get
			{
				return _iUin;
			}
			set
			{
				_iUin = value;
			}
		}
		
		public string strNickName
		{
			get
			{
				return _strNickName;
			}
			set
			{
				_strNickName = value;
			}
		}
		
		public string faceUrl
		{
			get
			{
				return _faceUrl;
			}
			set
			{
				_faceUrl = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(nEventID, 0);
			_os.Write(iUin, 1);
			_os.Write(strNickName, 2);
			_os.Write(faceUrl, 3);
		}

		/// <summary>
		/// If tags 2 and 3 are absent, strNickName and faceUrl keep their current values, which are
		/// empty strings on a fresh instance.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			nEventID = _is.Read(nEventID, 0, true);
			iUin = _is.Read(iUin, 1, true);
			strNickName = _is.Read(strNickName, 2, false);
			faceUrl = _is.Read(faceUrl, 3, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(nEventID, "nEventID");
			_ds.Display(iUin, "iUin");
			_ds.Display(strNickName, "strNickName");
			_ds.Display(faceUrl, "faceUrl");
		}

	}
}
