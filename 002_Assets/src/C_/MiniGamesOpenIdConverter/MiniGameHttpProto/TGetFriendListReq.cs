/*
 * Request holding lTimeStamp, iBeginIdx and iCount on tags 0 to 2, and all three are required when
 * read.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameHttpProto
{
	public sealed class TGetFriendListReq : JceStruct
	{
		public TGetFriendListReq()
		{
		}

		long _lTimeStamp = (long)0;
		public long lTimeStamp
		{
			get { return _lTimeStamp; }
			set { _lTimeStamp = value; }
		}

		/// <summary>
		/// iBeginIdx and iCount both default to 0, so an instance left unset writes a begin index
		/// of 0 and a count of 0.
		/// </summary>
		int _iBeginIdx = (int)0;
		public int iBeginIdx
		{
			get { return _iBeginIdx; }
			set { _iBeginIdx = value; }
		}

		int _iCount = (int)0;
		public int iCount
		{
			get { return _iCount; }
			set { _iCount = value; }
		}

		public override void WriteTo(JceOutputStream _os)
		{
			// lTimeStamp is written as a long, unlike the int timestamps in the batch rank and
			// glory requests.
			_os.Write(lTimeStamp, 0);
			_os.Write(iBeginIdx, 1);
			_os.Write(iCount, 2);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			lTimeStamp = _is.Read(lTimeStamp, 0, true);
			iBeginIdx = _is.Read(iBeginIdx, 1, true);
			iCount = _is.Read(iCount, 2, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(lTimeStamp, "lTimeStamp");
			_ds.Display(iBeginIdx, "iBeginIdx");
			_ds.Display(iCount, "iCount");
		}
	}
}
