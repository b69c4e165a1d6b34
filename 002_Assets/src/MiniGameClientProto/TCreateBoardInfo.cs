/*
 * Collects the settings for creating a board under Jce tags 0 to 4, all optional on read: game
 * name, time, cost, small blind and a bill id string. Unlike TBoardInfo, it holds the small blind
 * as an int and has no big blind field.
 */
namespace MiniGameClientProto {
	using System.Text;
	using Wup.Jce;
	

	public sealed class TCreateBoardInfo : JceStruct {

		public TCreateBoardInfo() {
		}

		string _sGameName = string.Empty;
		public string sGameName {
			get {
				return _sGameName;
			}
			
			set {
				_sGameName = value;
			}
		}

		int _iGameTime = 0;
		public int iGameTime {
			get {
				return _iGameTime;
			}
			
			set {
				_iGameTime = value;
			}
		}

		int _iGameCost = 0;
		public int iGameCost {
			get {
				return _iGameCost;
			}
			
			set {
				_iGameCost = value;
			}
		}

		int _iSmallBlind = 0;
		public int iSmallBlind {
			get {
				return _iSmallBlind;
			}
			
			set {
				_iSmallBlind = value;
			}
		}

		string _strBillId = string.Empty;
		public string strBillId {
			get {
				return _strBillId;
			}
			
			set {
				_strBillId = value;
			}
		}

		public override void WriteTo(JceOutputStream _os) {
			_os.Write(sGameName, 0);
			_os.Write(iGameTime, 1);
			_os.Write(iGameCost, 2);
			_os.Write(iSmallBlind, 3);
			_os.Write(strBillId, 4);
		}

		/// <summary>
		/// Every read is optional, so decoding an empty struct succeeds. All fields then keep their
		/// current values, which are empty strings and zeros on a new object.
		/// </summary>
		public override void ReadFrom(JceInputStream _is) {

			sGameName = _is.Read(sGameName, 0, false);
			iGameTime = _is.Read(iGameTime, 1, false);
			iGameCost = _is.Read(iGameCost, 2, false);
			iSmallBlind = _is.Read(iSmallBlind, 3, false);
			strBillId = _is.Read(strBillId, 4, false);

		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(sGameName, "sGameName");
			_ds.Display(iGameTime, "iGameTime");
			_ds.Display(iGameCost, "iGameCost");
			_ds.Display(iSmallBlind, "iSmallBlind");
			_ds.Display(strBillId, "strBillId");
		}

	}

}
