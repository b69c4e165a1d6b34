/*
 * Holds a level as an int and a score as a long under required Jce tags 0 and 1. WriteTo, ReadFrom
 * and Display all handle the two fields in the same order.
 */
namespace MiniGameClientProto {
	using System.Text;
	using Wup.Jce;
	

	public sealed class TExpLevel : JceStruct {

		public TExpLevel() {
		}

		int _iLevel = 0;
		public int iLevel {
			get {
				return _iLevel;
			}
			
			set {
				_iLevel = value;
			}
		}

		/// <summary>
		/// Nothing in this type ties the score to the level.
		/// </summary>
		long _lScore = (long)0;
		public long lScore {
			get {
				return _lScore;
			}
			
			set {
				_lScore = value;
			}
		}

		public override void WriteTo(JceOutputStream _os) {
			_os.Write(iLevel, 0);
			_os.Write(lScore, 1);
		}

		public override void ReadFrom(JceInputStream _is) {

			iLevel = _is.Read(iLevel, 0, true);
			lScore = _is.Read(lScore, 1, true);

		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iLevel, "iLevel");
			_ds.Display(lScore, "lScore");
		}

	}

}
