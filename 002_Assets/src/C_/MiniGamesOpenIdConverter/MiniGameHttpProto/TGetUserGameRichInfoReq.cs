/*
 * Rich-info request holding reqUid on required tag 0, then reqtype, iOptFlag, sPayToken and sPf on
 * optional tags 1 to 4.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameHttpProto
{
	public sealed class TGetUserGameRichInfoReq : JceStruct
	{
		public TGetUserGameRichInfoReq()
		{
		}

		public TUid reqUid { get; set; }

		/// <summary>
		/// Starts at 1, not 0, so a fresh instance sends a reqtype of 1. A stream holding only tag
		/// 0 reads back as reqtype 1, iOptFlag 0 and empty strings.
		/// </summary>
		int _reqtype = (int)1;
		public int reqtype
		{
			get { return _reqtype; }
			set { _reqtype = value; }
		}

		int _iOptFlag = (int)0;
		public int iOptFlag
		{
			get { return _iOptFlag; }
			set { _iOptFlag = value; }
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
			_os.Write(reqtype, 1);
			_os.Write(iOptFlag, 2);
			_os.Write(sPayToken, 3);
			_os.Write(sPf, 4);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			// Each optional read passes the current field value as the fallback, so the defaults
			// set above survive a missing tag.
			reqUid = (TUid)_is.Read(reqUid, 0, true);
			reqtype = _is.Read(reqtype, 1, false);
			iOptFlag = _is.Read(iOptFlag, 2, false);
			sPayToken = _is.Read(sPayToken, 3, false);
			sPf = _is.Read(sPf, 4, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(reqUid, "reqUid");
			_ds.Display(reqtype, "reqtype");
			_ds.Display(iOptFlag, "iOptFlag");
			_ds.Display(sPayToken, "sPayToken");
			_ds.Display(sPf, "sPf");
		}

	}
}
