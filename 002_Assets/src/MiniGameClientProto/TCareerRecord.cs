/*
 * Holds one player's career summary under Jce tags 0 to 6: id, nickname, head picture, game count,
 * wins, losses and profit. Tags 0 to 3 are required on read and tags 4 to 6 are optional. A
 * message carrying only the identity and game count therefore still decodes, with wins, losses and
 * profit left at their prior values, which are zero on a new object.
 */
namespace MiniGameClientProto {
	using System.Text;
	using Wup.Jce;
	

	public sealed class TCareerRecord : JceStruct {

		public TCareerRecord() {
		}

		long _lUin = (long)0;
		public long lUin {
			get {
				return _lUin;
			}
			
			set {
				_lUin = value;
			}
		}

		string _strNickName = string.Empty;
		public string strNickName {
			get {
				return _strNickName;
			}
			
			set {
				_strNickName = value;
			}
		}

		string _strHeadPic = string.Empty;
		public string strHeadPic {
			get {
				return _strHeadPic;
			}
			
			set {
				_strHeadPic = value;
			}
		}

		int _iGameCount = 0;
		public int iGameCount {
			get {
				return _iGameCount;
			}
			
			set {
				_iGameCount = value;
			}
		}

		int _iWinCount = 0;
		public int iWinCount {
			get {
				return _iWinCount;
			}
			
			set {
				_iWinCount = value;
			}
		}

		int _iLoseCount = 0;
		public int iLoseCount {
			get {
				return _iLoseCount;
			}
			
			set {
				_iLoseCount = value;
			}
		}

		/// <summary>
		/// A signed long, so a net loss can be carried as a negative number.
		/// </summary>
		long _lProfit = (long)0;
		public long lProfit {
			get {
				return _lProfit;
			}
			
			set {
				_lProfit = value;
			}
		}

		public override void WriteTo(JceOutputStream _os) {
			_os.Write(lUin, 0);
			_os.Write(strNickName, 1);
			_os.Write(strHeadPic, 2);
			_os.Write(iGameCount, 3);
			_os.Write(iWinCount, 4);
			_os.Write(iLoseCount, 5);
			_os.Write(lProfit, 6);
		}

		public override void ReadFrom(JceInputStream _is) {

			lUin = _is.Read(lUin, 0, true);
			strNickName = _is.Read(strNickName, 1, true);
			strHeadPic = _is.Read(strHeadPic, 2, true);
			iGameCount = _is.Read(iGameCount, 3, true);
			// From this tag on the required flag is false. Moving a field across that boundary
			// changes which messages are accepted.
			iWinCount = _is.Read(iWinCount, 4, false);
			iLoseCount = _is.Read(iLoseCount, 5, false);
			lProfit = _is.Read(lProfit, 6, false);

		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(lUin, "lUin");
			_ds.Display(strNickName, "strNickName");
			_ds.Display(strHeadPic, "strHeadPic");
			_ds.Display(iGameCount, "iGameCount");
			_ds.Display(iWinCount, "iWinCount");
			_ds.Display(iLoseCount, "iLoseCount");
			_ds.Display(lProfit, "lProfit");
		}

	}

}
