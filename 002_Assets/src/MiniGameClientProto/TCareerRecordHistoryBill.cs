/*
 * Summarizes one past bill under Jce tags 0 to 4, all optional on read: a game name, an int bill
 * id, the opening time, the duration and the per-player round entries. It shares fields with
 * TBoardInfo but numbers them differently. For example, the game name is tag 0 here and tag 1
 * there, so bytes written by one type do not map field for field onto the other.
 */
namespace MiniGameClientProto {
	using System.Text;
	using System.Collections.Generic;
	using Wup.Jce;
	

	public sealed class TCareerRecordHistoryBill : JceStruct {

		public TCareerRecordHistoryBill() {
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

		/// <summary>
		/// The bill id is an int here, while TBoardInfo and TCreateBoardInfo carry strBillId as a
		/// string.
		/// </summary>
		int _iBillId = 0;
		public int iBillId {
			get {
				return _iBillId;
			}
			
			set {
				_iBillId = value;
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
		/// Null until it is set or read.
		/// </summary>
		public System.Collections.Generic.List<MiniGameClientProto.TPlayerRoundInfo> vecBillInfo {
			get;
			set;
		}

		public override void WriteTo(JceOutputStream _os) {
			_os.Write(strGameName, 0);
			_os.Write(iBillId, 1);
			_os.Write(lOpenGameTime, 2);
			_os.Write(iGameDuration, 3);
			_os.Write((object)vecBillInfo, 4);
		}

		public override void ReadFrom(JceInputStream _is) {

			strGameName = _is.Read(strGameName, 0, false);
			iBillId = _is.Read(iBillId, 1, false);
			lOpenGameTime = _is.Read(lOpenGameTime, 2, false);
			iGameDuration = _is.Read(iGameDuration, 3, false);
			vecBillInfo = (System.Collections.Generic.List<MiniGameClientProto.TPlayerRoundInfo>)_is.Read<System.Collections.Generic.List<MiniGameClientProto.TPlayerRoundInfo>>(vecBillInfo, 4, false);

		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(strGameName, "strGameName");
			_ds.Display(iBillId, "iBillId");
			_ds.Display(lOpenGameTime, "lOpenGameTime");
			_ds.Display(iGameDuration, "iGameDuration");
			_ds.Display<MiniGameClientProto.TPlayerRoundInfo>(vecBillInfo, "vecBillInfo");
		}

	}

}
