/*
 * Holds one recorded board action, a byte list plus a long time value, and converts it to and from
 * the Jce tagged stream. WriteTo and ReadFrom must keep the same tags, 0 and 1, and both tags are
 * required when reading.
 */
namespace MiniGameClientProto {
	using System.Text;
	using System.Collections.Generic;
	using Wup.Jce;
	

	public sealed class TBoardAction : JceStruct {

		public TBoardAction() {
		}

		/// <summary>
		/// Starts as null until it is set or read; no list is created here.
		/// </summary>
		public System.Collections.Generic.List<byte> playdata {
			get;
			set;
		}

		long _actionTime = (long)0;
		public long actionTime {
			get {
				return _actionTime;
			}
			
			set {
				_actionTime = value;
			}
		}

		public override void WriteTo(JceOutputStream _os) {
			_os.Write((object)playdata, 0);
			_os.Write(actionTime, 1);
		}

		public override void ReadFrom(JceInputStream _is) {

			playdata = (System.Collections.Generic.List<byte>)_is.Read<System.Collections.Generic.List<byte>>(playdata, 0, true);
			actionTime = _is.Read(actionTime, 1, true);

		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display<byte>(playdata, "playdata");
			_ds.Display(actionTime, "actionTime");
		}

	}

}
