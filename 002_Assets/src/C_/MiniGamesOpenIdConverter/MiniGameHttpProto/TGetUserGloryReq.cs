/*
 * Request pairing the caller's reqUid with an int iTimeStamp on tags 0 and 1, and both are
 * required when read.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameHttpProto
{
	public sealed class TGetUserGloryReq : JceStruct
	{
		public TGetUserGloryReq()
		{
		}

		/// <summary>
		/// Null until assigned, since it has no initializer.
		/// </summary>
		public TUid reqUid { get; set; }

		int _iTimeStamp = (int)0;
		public int iTimeStamp
		{
			get { return _iTimeStamp; }
			set { _iTimeStamp = value; }
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write((JceStruct)reqUid, 0);
			_os.Write(iTimeStamp, 1);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			reqUid = (TUid)_is.Read(reqUid, 0, true);
			// An int here, whereas TGetFriendListReq sends its timestamp as a long.
			iTimeStamp = _is.Read(iTimeStamp, 1, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(reqUid, "reqUid");
			_ds.Display(iTimeStamp, "iTimeStamp");
		}
	}
}
