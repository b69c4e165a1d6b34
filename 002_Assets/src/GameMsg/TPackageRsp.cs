/*
 * Wraps a single TCmdRsp as required tag 0, with a Display that prints it under the name cmdRsp.
 */
namespace MiniGameHttpProto
{
	using System.Text;
	using Wup.Jce;

	public sealed class TPackageRsp : JceStruct {
		/// <summary>
		/// Starts null until set or read.
		/// </summary>
		public TCmdRsp cmdRsp { get; set; }

		public TPackageRsp() {
		}

		public override void WriteTo(JceOutputStream _os) {
			_os.Write(cmdRsp, 0);
		}

		public override void ReadFrom(JceInputStream _is) {
			cmdRsp = (TCmdRsp)_is.Read(cmdRsp, 0, true);
		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(cmdRsp, "cmdRsp");
		}
	}
}
