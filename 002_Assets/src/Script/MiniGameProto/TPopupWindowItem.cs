/*
 * Describes one entry in a popup: title, description, picture URL string, a button flag, the
 * action title and an attached TAction from MiniGameActionProto. It also holds a superscript
 * value, a show type and a popup id. All nine fields are required on read, as tags 0 to 8, and are
 * written and read in the same order.
 */
namespace MiniGameHttpProto
{
	using System.Text;
	using Wup.Jce;

	public sealed class TPopupWindowItem : JceStruct {
		private string _strTitle = string.Empty;

		public string strTitle
		{
			get { return _strTitle; }
			set { _strTitle = value; }
		}

		private string _strDescription = string.Empty;

		public string strDescription
		{
			get { return _strDescription; }
			set { _strDescription = value; }
		}

		private string _strPicUrl = string.Empty;

		public string strPicUrl
		{
			get { return _strPicUrl; }
			set { _strPicUrl = value; }
		}

		/// <summary>
		/// bShowButton defaults to true, the only field here whose fresh value is not zero, empty
		/// or null; an item built without setting it sends true.
		/// </summary>
		private bool _bShowButton = true;

		public bool bShowButton
		{
			get { return _bShowButton; }
			set { _bShowButton = value; }
		}

		private string _strActionTitle = string.Empty;

		public string strActionTitle
		{
			get { return _strActionTitle; }
			set { _strActionTitle = value; }
		}

		/// <summary>
		/// Typed from the MiniGameActionProto namespace and starts null; it is written as a nested
		/// struct under tag 5.
		/// </summary>
		public MiniGameActionProto.TAction stAction { get; set; }

		private int _iSuperscript;

		public int iSuperscript
		{
			get { return _iSuperscript; }
			set { _iSuperscript = value; }
		}

		private int _iShowType;

		public int iShowType
		{
			get { return _iShowType; }
			set { _iShowType = value; }
		}

		private int _iPopupId;

		public int iPopupId
		{
			get { return _iPopupId; }
			set { _iPopupId = value; }
		}

		public TPopupWindowItem() {
		}

		public override void WriteTo(JceOutputStream _os) {
			_os.Write(strTitle, 0);
			_os.Write(strDescription, 1);
			_os.Write(strPicUrl, 2);
			_os.Write(bShowButton, 3);
			_os.Write(strActionTitle, 4);
			_os.Write(stAction, 5);
			_os.Write(iSuperscript, 6);
			_os.Write(iShowType, 7);
			_os.Write(iPopupId, 8);
		}

		public override void ReadFrom(JceInputStream _is) {
			strTitle = _is.Read(strTitle, 0, true);
			strDescription = _is.Read(strDescription, 1, true);
			strPicUrl = _is.Read(strPicUrl, 2, true);
			bShowButton = _is.Read(bShowButton, 3, true);
			strActionTitle = _is.Read(strActionTitle, 4, true);
			// The cast restores the nested type after Read; since the tag is required, a stream
			// without tag 5 cannot decode this item.
			stAction = (MiniGameActionProto.TAction)_is.Read(stAction, 5, true);
			iSuperscript = _is.Read(iSuperscript, 6, true);
			iShowType = _is.Read(iShowType, 7, true);
			iPopupId = _is.Read(iPopupId, 8, true);
		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(strTitle, "strTitle");
			_ds.Display(strDescription, "strDescription");
			_ds.Display(strPicUrl, "strPicUrl");
			_ds.Display(bShowButton, "bShowButton");
			_ds.Display(strActionTitle, "strActionTitle");
			_ds.Display(stAction, "stAction");
			_ds.Display(iSuperscript, "iSuperscript");
			_ds.Display(iShowType, "iShowType");
			_ds.Display(iPopupId, "iPopupId");
		}
	}
}
