/*
 * Response with a return code, a message, the popup scene, a list of TPopupWindow groups and a
 * 64-bit time value, as required Jce tags 0 to 4. Each window holds TPopupWindowItem entries,
 * giving a three-level nesting that is serialized through each nested struct's own WriteTo and
 * ReadFrom.
 */
namespace MiniGameHttpProto
{
	using System.Collections.Generic;
	using System.Text;
	using Wup.Jce;

	public sealed class TPopupWindowsRsp : JceStruct {
		private int _iRet;

		public int iRet
		{
			get { return _iRet; }
			set { _iRet = value; }
		}

		private string _strMsg = string.Empty;

		public string strMsg
		{
			get { return _strMsg; }
			set { _strMsg = value; }
		}

		private int _iPopupScene;

		public int iPopupScene
		{
			get { return _iPopupScene; }
			set { _iPopupScene = value; }
		}

		public List<TPopupWindow> vecPopupWindow { get; set; }

		/// <summary>
		/// uTime is declared long and travels as a 64-bit signed value.
		/// </summary>
		private long _uTime;

		public long uTime
		{
			get { return _uTime; }
			set { _uTime = value; }
		}

		public TPopupWindowsRsp() {
		}

		public override void WriteTo(JceOutputStream _os) {
			_os.Write(iRet, 0);
			_os.Write(strMsg, 1);
			_os.Write(iPopupScene, 2);
			_os.Write(vecPopupWindow, 3);
			_os.Write(uTime, 4);
		}

		public override void ReadFrom(JceInputStream _is) {
			iRet = _is.Read(iRet, 0, true);
			strMsg = _is.Read(strMsg, 1, true);
			iPopupScene = _is.Read(iPopupScene, 2, true);
			// All five tags are required, so the popup list tag must be present in the stream for
			// the response to decode.
			vecPopupWindow = (List<TPopupWindow>)_is.Read(vecPopupWindow, 3, true);
			uTime = _is.Read(uTime, 4, true);
		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iRet, "iRet");
			_ds.Display(strMsg, "strMsg");
			_ds.Display(iPopupScene, "iPopupScene");
			_ds.Display(vecPopupWindow, "vecPopupWindow");
			_ds.Display(uTime, "uTime");
		}
	}
}
