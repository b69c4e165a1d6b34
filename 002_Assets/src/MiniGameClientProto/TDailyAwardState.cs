/*
 * Describes one daily award entry under Jce tags 0 to 7: item id, state, deadline, coin amount,
 * item name, picture address, a push object name and an award type. Tags 0 to 6 are required on
 * read and tag 7 is optional. Messages without award_type therefore still decode, leaving it at
 * its prior value, which is zero on a new object.
 */
namespace MiniGameClientProto {
	using System.Text;
	using Wup.Jce;
	

	public sealed class TDailyAwardState : JceStruct {

		public TDailyAwardState() {
		}

		int _itemID = 0;
		public int itemID {
			get {
				return _itemID;
			}
			
			set {
				_itemID = value;
			}
		}

		/// <summary>
		/// A plain int; this type defines no named values for it and does no range check.
		/// </summary>
		int _state = 0;
		public int state {
			get {
				return _state;
			}
			
			set {
				_state = value;
			}
		}

		/// <summary>
		/// A long. The int literal 0 widens implicitly, and tag 2 uses the long overloads.
		/// </summary>
		long _deadline = 0;
		public long deadline {
			get {
				return _deadline;
			}
			
			set {
				_deadline = value;
			}
		}

		int _coin = 0;
		public int coin {
			get {
				return _coin;
			}
			
			set {
				_coin = value;
			}
		}

		string _itemName = string.Empty;
		public string itemName {
			get {
				return _itemName;
			}
			
			set {
				_itemName = value;
			}
		}

		string _strItemPicUrl = string.Empty;
		public string strItemPicUrl {
			get {
				return _strItemPicUrl;
			}
			
			set {
				_strItemPicUrl = value;
			}
		}

		string _pushObjName = string.Empty;
		public string pushObjName {
			get {
				return _pushObjName;
			}
			
			set {
				_pushObjName = value;
			}
		}

		int _award_type = 0;
		public int award_type {
			get {
				return _award_type;
			}
			
			set {
				_award_type = value;
			}
		}

		public override void WriteTo(JceOutputStream _os) {
			_os.Write(itemID, 0);
			_os.Write(state, 1);
			_os.Write(deadline, 2);
			_os.Write(coin, 3);
			_os.Write(itemName, 4);
			_os.Write(strItemPicUrl, 5);
			_os.Write(pushObjName, 6);
			_os.Write(award_type, 7);
		}

		public override void ReadFrom(JceInputStream _is) {

			itemID = _is.Read(itemID, 0, true);
			state = _is.Read(state, 1, true);
			deadline = _is.Read(deadline, 2, true);
			coin = _is.Read(coin, 3, true);
			itemName = _is.Read(itemName, 4, true);
			strItemPicUrl = _is.Read(strItemPicUrl, 5, true);
			pushObjName = _is.Read(pushObjName, 6, true);
			award_type = _is.Read(award_type, 7, false);

		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(itemID, "itemID");
			_ds.Display(state, "state");
			_ds.Display(deadline, "deadline");
			_ds.Display(coin, "coin");
			_ds.Display(itemName, "itemName");
			_ds.Display(strItemPicUrl, "strItemPicUrl");
			_ds.Display(pushObjName, "pushObjName");
			_ds.Display(award_type, "award_type");
		}

	}

}
