/*
 * Request data naming a game id, a mime id and a version, encoded as required Jce tags 0, 1 and 2.
 */
namespace MiniGameHttpProto
{
	using System.Text;
	using Wup.Jce;

	public sealed class TMimeReqData : JceStruct {
		private int _gameId;

		public int gameId
		{
			get { return _gameId; }
			set { _gameId = value; }
		}

		private int _mimeId;

		public int mimeId
		{
			get { return _mimeId; }
			set { _mimeId = value; }
		}

		private int _version;

		public int version
		{
			get { return _version; }
			set { _version = value; }
		}

		public TMimeReqData() {
		}

		/// <summary>
		/// The tag numbers, not the property names, identify each field on the wire, so changing
		/// one must be matched on the reading side.
		/// </summary>
		public override void WriteTo(JceOutputStream _os) {
			_os.Write(gameId, 0);
			_os.Write(mimeId, 1);
			_os.Write(version, 2);
		}

		public override void ReadFrom(JceInputStream _is) {
			gameId = _is.Read(gameId, 0, true);
			mimeId = _is.Read(mimeId, 1, true);
			version = _is.Read(version, 2, true);
		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(gameId, "gameId");
			_ds.Display(mimeId, "mimeId");
			_ds.Display(version, "version");
		}
	}
}
