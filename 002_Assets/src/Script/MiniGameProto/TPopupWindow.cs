/*
 * Groups popup items under a popup type with a notice string, carried as required Jce tags 0 to 2.
 * It is nested inside TPopupWindowsRsp.vecPopupWindow.
 */
namespace MiniGameHttpProto
{
	using System.Collections.Generic;
	using System.Text;
	using Wup.Jce;

	public sealed class TPopupWindow : JceStruct {
		private int _iPopupType;

		public int iPopupType
		{
			get { return _iPopupType; }
			set { _iPopupType = value; }
		}

		/// <summary>
		/// Each element is a TPopupWindowItem written as a nested struct; the list starts null
		/// until set or read.
		/// </summary>
		public List<TPopupWindowItem> vecPopupItem { get; set; }

		private string _strNotice = string.Empty;

		public string strNotice
		{
			get { return _strNotice; }
			set { _strNotice = value; }
		}

		public TPopupWindow() {
		}

		public override void WriteTo(JceOutputStream _os) {
			_os.Write(iPopupType, 0);
			_os.Write(vecPopupItem, 1);
			_os.Write(strNotice, 2);
		}

		public override void ReadFrom(JceInputStream _is) {
			iPopupType = _is.Read(iPopupType, 0, true);
			vecPopupItem = (List<TPopupWindowItem>)_is.Read(vecPopupItem, 1, true);
			strNotice = _is.Read(strNotice, 2, true);
		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iPopupType, "iPopupType");
			_ds.Display(vecPopupItem, "vecPopupItem");
			_ds.Display(strNotice, "strNotice");
		}
	}
}
