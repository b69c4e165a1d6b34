/*
 * Pairs an item id with a pushObjName string in a two-field Jce struct on tags 0 and 1, and both
 * tags are required when read.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameHttpProto
{
	public sealed class TGetDailyAward : JceStruct
	{
		public TGetDailyAward()
		{
		}

		int _itemID = (int)0;
		public int itemID
		{
			get { return _itemID; }
			set { _itemID = value; }
		}

		/// <summary>
		/// Starts as the empty string rather than null, so a fresh instance still has a string
		/// value to write on tag 1.
		/// </summary>
		string _pushObjName = string.Empty;
		public string pushObjName
		{
			get { return _pushObjName; }
			set { _pushObjName = value; }
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(itemID, 0);
			_os.Write(pushObjName, 1);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			itemID = _is.Read(itemID, 0, true);
			pushObjName = _is.Read(pushObjName, 1, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(itemID, "itemID");
			_ds.Display(pushObjName, "pushObjName");
		}
	}
}
