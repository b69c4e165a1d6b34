/*
 * Request carrying only a popup scene number, sent as required Jce tag 0; TPopupWindowsRsp has a
 * matching iPopupScene field under its tag 2.
 */
namespace MiniGameHttpProto
{
	using System.Text;
	using Wup.Jce;

	public sealed class TPopupWindowsReq : JceStruct {
		private int _iPopupScene;

		public int iPopupScene
		{
			get { return _iPopupScene; }
			set { _iPopupScene = value; }
		}

		public TPopupWindowsReq() {
		}

		public override void WriteTo(JceOutputStream _os) {
			_os.Write(iPopupScene, 0);
		}

		public override void ReadFrom(JceInputStream _is) {
			iPopupScene = _is.Read(iPopupScene, 0, true);
		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iPopupScene, "iPopupScene");
		}
	}
}
