/*
 * Outer envelope for an HTTP exchange. It carries a version, a sequence number, the user's TUid, a
 * command number and a game id as shorts, the inner payload as a byte list, and an optional
 * extension head, key bytes and channel. Tags 0 to 5 are required when reading and tags 6 to 8 are
 * optional, so a peer that omits the trailing three can still be decoded.
 */
namespace MiniGameHttpProto
{
	using System.Collections.Generic;
	using System.Text;
	using Wup.Jce;

	public sealed class THttpPackage : JceStruct {
		private int _iVer;

		public int iVer
		{
			get { return _iVer; }
			set { _iVer = value; }
		}

		private int _iSeq;

		public int iSeq
		{
			get { return _iSeq; }
			set { _iSeq = value; }
		}

		public TUid stUid { get; set; }

		private short _nCmd;

		public short nCmd
		{
			get { return _nCmd; }
			set { _nCmd = value; }
		}

		private short _nGameId;

		public short nGameId
		{
			get { return _nGameId; }
			set { _nGameId = value; }
		}

		/// <summary>
		/// Holds the encoded inner message as a list of bytes; like the other list and struct
		/// properties, it starts null.
		/// </summary>
		public List<byte> vecData { get; set; }

		public TExtHead extHead { get; set; }

		public List<byte> vecSkey { get; set; }

		private short _nUidChannel;

		public short nUidChannel
		{
			get { return _nUidChannel; }
			set { _nUidChannel = value; }
		}

		public THttpPackage() {
		}

		public override void WriteTo(JceOutputStream _os) {
			_os.Write(iVer, 0);
			_os.Write(iSeq, 1);
			_os.Write(stUid, 2);
			_os.Write(nCmd, 3);
			_os.Write(nGameId, 4);
			_os.Write(vecData, 5);
			_os.Write(extHead, 6);
			_os.Write(vecSkey, 7);
			_os.Write(nUidChannel, 8);
		}

		public override void ReadFrom(JceInputStream _is) {
			iVer = _is.Read(iVer, 0, true);
			iSeq = _is.Read(iSeq, 1, true);
			stUid = (TUid)_is.Read(stUid, 2, true);
			nCmd = _is.Read(nCmd, 3, true);
			nGameId = _is.Read(nGameId, 4, true);
			// The cast is needed because Read on an object argument hands back a value that must
			// be narrowed to the list type.
			vecData = (List<byte>)_is.Read(vecData, 5, true);
			extHead = (TExtHead)_is.Read(extHead, 6, false);
			vecSkey = (List<byte>)_is.Read(vecSkey, 7, false);
			nUidChannel = _is.Read(nUidChannel, 8, false);
		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iVer, "iVer");
			_ds.Display(iSeq, "iSeq");
			_ds.Display(stUid, "stUid");
			_ds.Display(nCmd, "nCmd");
			_ds.Display(nGameId, "nGameId");
			_ds.Display(vecData, "vecData");
			_ds.Display(extHead, "extHead");
			_ds.Display(vecSkey, "vecSkey");
			_ds.Display(nUidChannel, "nUidChannel");
		}
	}
}
