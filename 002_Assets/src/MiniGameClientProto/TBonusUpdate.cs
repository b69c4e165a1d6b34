/*
 * Carries three numbers, an int value and two long totals, under Jce tags 0 to 2. All three are
 * required on read, so a message missing any of them fails to decode instead of leaving a zero.
 */
namespace MiniGameClientProto {
	using System.Text;
	using Wup.Jce;
	

	public sealed class TBonusUpdate : JceStruct {

		public TBonusUpdate() {
		}

		int _chValue = 0;
		public int chValue {
			get {
				return _chValue;
			}
			
			set {
				_chValue = value;
			}
		}

		long _chdAccPoint = (long)0;
		public long chdAccPoint {
			get {
				return _chdAccPoint;
			}
			
			set {
				_chdAccPoint = value;
			}
		}

		long _chdBallance = (long)0;
		public long chdBallance {
			get {
				return _chdBallance;
			}
			
			set {
				_chdBallance = value;
			}
		}

		public override void WriteTo(JceOutputStream _os) {
			_os.Write(chValue, 0);
			_os.Write(chdAccPoint, 1);
			_os.Write(chdBallance, 2);
		}

		public override void ReadFrom(JceInputStream _is) {

			// Each Read overload matches its field, int for tag 0 and long for tags 1 and 2,
			// mirroring WriteTo.
			chValue = _is.Read(chValue, 0, true);
			chdAccPoint = _is.Read(chdAccPoint, 1, true);
			chdBallance = _is.Read(chdBallance, 2, true);

		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(chValue, "chValue");
			_ds.Display(chdAccPoint, "chdAccPoint");
			_ds.Display(chdBallance, "chdBallance");
		}

	}

}
