/*
 * Describes one round of a board: the public cards, the actions taken, the pot sizes, the winning
 * pots and a short round index. The nested TBoardAction and TClientPot values travel as Jce
 * structs under tags 1 and 3. All five tags are optional on read.
 */
namespace MiniGameClientProto {
	using System.Text;
	using System.Collections.Generic;
	using Wup.Jce;
	

	public sealed class TBoardRound : JceStruct {

		public TBoardRound() {
		}

		/// <summary>
		/// All four list properties start as null. A round read from a message that lacks one of
		/// these tags keeps null, or the earlier list, for that property.
		/// </summary>
		public System.Collections.Generic.List<int> vecPublicCards {
			get;
			set;
		}

		public System.Collections.Generic.List<MiniGameClientProto.TBoardAction> vecBoardAction {
			get;
			set;
		}

		public System.Collections.Generic.List<long> vecPots {
			get;
			set;
		}

		public System.Collections.Generic.List<MiniGameClientProto.TClientPot> vecWinners {
			get;
			set;
		}

		short _roundIndex = (short)0;
		public short roundIndex {
			get {
				return _roundIndex;
			}
			
			set {
				_roundIndex = value;
			}
		}

		public override void WriteTo(JceOutputStream _os) {
			_os.Write((object)vecPublicCards, 0);
			_os.Write((object)vecBoardAction, 1);
			_os.Write((object)vecPots, 2);
			_os.Write((object)vecWinners, 3);
			// roundIndex is a short and is written last, under tag 4.
			_os.Write(roundIndex, 4);
		}

		public override void ReadFrom(JceInputStream _is) {

			vecPublicCards = (System.Collections.Generic.List<int>)_is.Read<System.Collections.Generic.List<int>>(vecPublicCards, 0, false);
			vecBoardAction = (System.Collections.Generic.List<MiniGameClientProto.TBoardAction>)_is.Read<System.Collections.Generic.List<MiniGameClientProto.TBoardAction>>(vecBoardAction, 1, false);
			vecPots = (System.Collections.Generic.List<long>)_is.Read<System.Collections.Generic.List<long>>(vecPots, 2, false);
			vecWinners = (System.Collections.Generic.List<MiniGameClientProto.TClientPot>)_is.Read<System.Collections.Generic.List<MiniGameClientProto.TClientPot>>(vecWinners, 3, false);
			roundIndex = _is.Read(roundIndex, 4, false);

		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display<int>(vecPublicCards, "vecPublicCards");
			_ds.Display<MiniGameClientProto.TBoardAction>(vecBoardAction, "vecBoardAction");
			_ds.Display<long>(vecPots, "vecPots");
			_ds.Display<MiniGameClientProto.TClientPot>(vecWinners, "vecWinners");
			_ds.Display(roundIndex, "roundIndex");
		}

	}

}
