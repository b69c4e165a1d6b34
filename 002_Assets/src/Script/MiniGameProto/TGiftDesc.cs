/*
 * Describes a gift: its 64-bit id, a detail text, a prompt message template, a coin URL string and
 * an action type, carried as Jce tags 0 to 4. Unlike most structs here, every field is optional on
 * read.
 */
namespace MiniGameHttpProto
{
	using System.Text;
	using Wup.Jce;

	public sealed class TGiftDesc : JceStruct {
		private long _lGiftID;

		public long lGiftID
		{
			get { return _lGiftID; }
			set { _lGiftID = value; }
		}

		private string _sGiftDetailDesc = string.Empty;

		public string sGiftDetailDesc
		{
			get { return _sGiftDetailDesc; }
			set { _sGiftDetailDesc = value; }
		}

		private string _sPromptMsgTemplate = string.Empty;

		public string sPromptMsgTemplate
		{
			get { return _sPromptMsgTemplate; }
			set { _sPromptMsgTemplate = value; }
		}

		private string _sGiftCoinURL = string.Empty;

		public string sGiftCoinURL
		{
			get { return _sGiftCoinURL; }
			set { _sGiftCoinURL = value; }
		}

		private int _iActionType;

		public int iActionType
		{
			get { return _iActionType; }
			set { _iActionType = value; }
		}

		public TGiftDesc() {
		}

		public override void WriteTo(JceOutputStream _os) {
			// Written in ascending tag order, matching the order ReadFrom expects.
			_os.Write(lGiftID, 0);
			_os.Write(sGiftDetailDesc, 1);
			_os.Write(sPromptMsgTemplate, 2);
			_os.Write(sGiftCoinURL, 3);
			_os.Write(iActionType, 4);
		}

		public override void ReadFrom(JceInputStream _is) {
			// With the required flag false on every tag, even an empty struct decodes: each
			// missing field keeps the value passed in, which is an empty string or zero on a newly
			// built object.
			lGiftID = _is.Read(lGiftID, 0, false);
			sGiftDetailDesc = _is.Read(sGiftDetailDesc, 1, false);
			sPromptMsgTemplate = _is.Read(sPromptMsgTemplate, 2, false);
			sGiftCoinURL = _is.Read(sGiftCoinURL, 3, false);
			iActionType = _is.Read(iActionType, 4, false);
		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(lGiftID, "lGiftID");
			_ds.Display(sGiftDetailDesc, "sGiftDetailDesc");
			_ds.Display(sPromptMsgTemplate, "sPromptMsgTemplate");
			_ds.Display(sGiftCoinURL, "sGiftCoinURL");
			_ds.Display(iActionType, "iActionType");
		}
	}
}
