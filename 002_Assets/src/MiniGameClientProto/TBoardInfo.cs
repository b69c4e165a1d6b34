/*
 * Carries a summary of one board: identifiers, timing, per-player round entries and chip totals,
 * serialized as fifteen Jce fields tagged 0 through 14. WriteTo emits the fields in tag order,
 * ReadFrom reads them back with the same tags, and Display prints them by name for logging. Every
 * tag is read as optional, so a shorter message still decodes, and any missing field keeps
 * whatever value the object already held.
 */
namespace MiniGameClientProto {
	using System.Text;
	using System.Collections.Generic;
	using Wup.Jce;
	

	public sealed class TBoardInfo : JceStruct {

		public TBoardInfo() {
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

		string _strGameName = string.Empty;
		public string strGameName {
			get {
				return _strGameName;
			}
			
			set {
				_strGameName = value;
			}
		}

		long _lOpenGameTime = (long)0;
		public long lOpenGameTime {
			get {
				return _lOpenGameTime;
			}
			
			set {
				_lOpenGameTime = value;
			}
		}

		int _iGameDuration = 0;
		public int iGameDuration {
			get {
				return _iGameDuration;
			}
			
			set {
				_iGameDuration = value;
			}
		}

		/// <summary>
		/// Has no initializer, so it is null on a new object, while the string fields start as
		/// string.Empty.
		/// </summary>
		public System.Collections.Generic.List<MiniGameClientProto.TPlayerRoundInfo> vecBillInfo {
			get;
			set;
		}

		int _iTotalBuyin = 0;
		public int iTotalBuyin {
			get {
				return _iTotalBuyin;
			}
			
			set {
				_iTotalBuyin = value;
			}
		}

		int _iAvgChips = 0;
		public int iAvgChips {
			get {
				return _iAvgChips;
			}
			
			set {
				_iAvgChips = value;
			}
		}

		int _iNumOfRound = 0;
		public int iNumOfRound {
			get {
				return _iNumOfRound;
			}
			
			set {
				_iNumOfRound = value;
			}
		}

		long _lRestTime = (long)0;
		public long lRestTime {
			get {
				return _lRestTime;
			}
			
			set {
				_lRestTime = value;
			}
		}

		int _iAvgTimeCost = 0;
		public int iAvgTimeCost {
			get {
				return _iAvgTimeCost;
			}
			
			set {
				_iAvgTimeCost = value;
			}
		}

		/// <summary>
		/// The small and big blinds are stored as long and written with the long overload at tags
		/// 10 and 11, whatever the name prefix suggests.
		/// </summary>
		long _iSmallBlind = (long)0;
		public long iSmallBlind {
			get {
				return _iSmallBlind;
			}
			
			set {
				_iSmallBlind = value;
			}
		}

		long _iBigBlind = (long)0;
		public long iBigBlind {
			get {
				return _iBigBlind;
			}
			
			set {
				_iBigBlind = value;
			}
		}

		long _lTotalWater = (long)0;
		public long lTotalWater {
			get {
				return _lTotalWater;
			}
			
			set {
				_lTotalWater = value;
			}
		}

		long _lGroupFund = (long)0;
		public long lGroupFund {
			get {
				return _lGroupFund;
			}
			
			set {
				_lGroupFund = value;
			}
		}

		long _lCurMaxPot = (long)0;
		public long lCurMaxPot {
			get {
				return _lCurMaxPot;
			}
			
			set {
				_lCurMaxPot = value;
			}
		}

		/// <summary>
		/// The tag numbers are the wire contract. Renumbering or reusing one breaks decoding by any
		/// peer still using the old layout, so new fields can only be appended under fresh tags.
		/// </summary>
		public override void WriteTo(JceOutputStream _os) {
			_os.Write(strBillId, 0);
			_os.Write(strGameName, 1);
			_os.Write(lOpenGameTime, 2);
			_os.Write(iGameDuration, 3);
			_os.Write((object)vecBillInfo, 4);
			_os.Write(iTotalBuyin, 5);
			_os.Write(iAvgChips, 6);
			_os.Write(iNumOfRound, 7);
			_os.Write(lRestTime, 8);
			_os.Write(iAvgTimeCost, 9);
			_os.Write(iSmallBlind, 10);
			_os.Write(iBigBlind, 11);
			_os.Write(lTotalWater, 12);
			_os.Write(lGroupFund, 13);
			_os.Write(lCurMaxPot, 14);
		}

		/// <summary>
		/// Each Read gets the property's current value as its fallback, so calling ReadFrom on a
		/// reused object leaves stale values in any field the message omits.
		/// </summary>
		public override void ReadFrom(JceInputStream _is) {

			strBillId = _is.Read(strBillId, 0, false);
			strGameName = _is.Read(strGameName, 1, false);
			lOpenGameTime = _is.Read(lOpenGameTime, 2, false);
			iGameDuration = _is.Read(iGameDuration, 3, false);
			vecBillInfo = (System.Collections.Generic.List<MiniGameClientProto.TPlayerRoundInfo>)_is.Read<System.Collections.Generic.List<MiniGameClientProto.TPlayerRoundInfo>>(vecBillInfo, 4, false);
			iTotalBuyin = _is.Read(iTotalBuyin, 5, false);
			iAvgChips = _is.Read(iAvgChips, 6, false);
			iNumOfRound = _is.Read(iNumOfRound, 7, false);
			lRestTime = _is.Read(lRestTime, 8, false);
			iAvgTimeCost = _is.Read(iAvgTimeCost, 9, false);
			iSmallBlind = _is.Read(iSmallBlind, 10, false);
			iBigBlind = _is.Read(iBigBlind, 11, false);
			lTotalWater = _is.Read(lTotalWater, 12, false);
			lGroupFund = _is.Read(lGroupFund, 13, false);
			lCurMaxPot = _is.Read(lCurMaxPot, 14, false);

		}

		/// <summary>
		/// Prints the fields in tag order, so the dump lines up with the wire layout.
		/// </summary>
		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(strBillId, "strBillId");
			_ds.Display(strGameName, "strGameName");
			_ds.Display(lOpenGameTime, "lOpenGameTime");
			_ds.Display(iGameDuration, "iGameDuration");
			_ds.Display<MiniGameClientProto.TPlayerRoundInfo>(vecBillInfo, "vecBillInfo");
			_ds.Display(iTotalBuyin, "iTotalBuyin");
			_ds.Display(iAvgChips, "iAvgChips");
			_ds.Display(iNumOfRound, "iNumOfRound");
			_ds.Display(lRestTime, "lRestTime");
			_ds.Display(iAvgTimeCost, "iAvgTimeCost");
			_ds.Display(iSmallBlind, "iSmallBlind");
			_ds.Display(iBigBlind, "iBigBlind");
			_ds.Display(lTotalWater, "lTotalWater");
			_ds.Display(lGroupFund, "lGroupFund");
			_ds.Display(lCurMaxPot, "lCurMaxPot");
		}

	}

}
