/*
 * Describes one pot, a long bet amount and a list of long entries naming who shares it, both under
 * required Jce tags. TBoardRound holds a list of these as its winners.
 */
namespace MiniGameClientProto {
	using System.Text;
	using System.Collections.Generic;
	using Wup.Jce;
	

	public sealed class TClientPot : JceStruct {

		public TClientPot() {
		}

		long _nBet = (long)0;
		public long nBet {
			get {
				return _nBet;
			}
			
			set {
				_nBet = value;
			}
		}

		/// <summary>
		/// Null until set or read. ReadFrom assigns a new list, replacing any list already held.
		/// </summary>
		public System.Collections.Generic.List<long> vecSharePlayers {
			get;
			set;
		}

		public override void WriteTo(JceOutputStream _os) {
			_os.Write(nBet, 0);
			_os.Write((object)vecSharePlayers, 1);
		}

		public override void ReadFrom(JceInputStream _is) {

			nBet = _is.Read(nBet, 0, true);
			vecSharePlayers = (System.Collections.Generic.List<long>)_is.Read<System.Collections.Generic.List<long>>(vecSharePlayers, 1, true);

		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(nBet, "nBet");
			_ds.Display<long>(vecSharePlayers, "vecSharePlayers");
		}

	}

}
