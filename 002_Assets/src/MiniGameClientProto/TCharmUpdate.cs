/*
 * Wraps a single int value under required Jce tag 0. Reading a message without that tag fails
 * rather than yielding zero.
 */
namespace MiniGameClientProto {
	using System.Text;
	using Wup.Jce;
	

	public sealed class TCharmUpdate : JceStruct {

		public TCharmUpdate() {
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

		public override void WriteTo(JceOutputStream _os) {
			_os.Write(chValue, 0);
		}

		public override void ReadFrom(JceInputStream _is) {

			chValue = _is.Read(chValue, 0, true);

		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(chValue, "chValue");
		}

	}

}
