/*
 * Balance request holding the caller's TUid on required tag 0 and three strings, sToken, sPayToken
 * and sPf, on optional tags 1 to 3.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameHttpProto
{
	public sealed class TGetUserGameBallanceReq : JceStruct
	{
		public TGetUserGameBallanceReq()
		{
		}

		public TUid reqUid { get; set; }

		/// <summary>
		/// Defaults to the empty string, which is also the value that stays in place when ReadFrom
		/// finds no tag 1.
		/// </summary>
		string _sToken = string.Empty;
		public string sToken
		{
			get { return _sToken; }
			set { _sToken = value; }
		}

		string _sPayToken = string.Empty;
		public string sPayToken
		{
			get { return _sPayToken; }
			set { _sPayToken = value; }
		}

		string _sPf = string.Empty;
		public string sPf
		{
			get { return _sPf; }
			set { _sPf = value; }
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write((JceStruct)reqUid, 0);
			_os.Write(sToken, 1);
			_os.Write(sPayToken, 2);
			_os.Write(sPf, 3);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			// Only reqUid is required; the three string reads pass false.
			reqUid = (TUid)_is.Read(reqUid, 0, true);
			sToken = _is.Read(sToken, 1, false);
			sPayToken = _is.Read(sPayToken, 2, false);
			sPf = _is.Read(sPf, 3, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(reqUid, "reqUid");
			_ds.Display(sToken, "sToken");
			_ds.Display(sPayToken, "sPayToken");
			_ds.Display(sPf, "sPf");
		}

	}
}
