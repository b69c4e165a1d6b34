/*
 * Describes a seated player under Jce tags 0 to 6: id, name, face picture address, seat, total
 * chips, chips bet and the chip count at round start. Only tag 6 is optional on read. A sender
 * that omits startChipInRound therefore still decodes, and that field keeps its prior value, which
 * is zero on a fresh object.
 */
namespace MiniGameClientProto {
	using System.Text;
	using Wup.Jce;
	

	public sealed class TClientPlayerInfo : JceStruct {

		public TClientPlayerInfo() {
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

		string _strName = string.Empty;
		public string strName {
			get {
				return _strName;
			}
			
			set {
				_strName = value;
			}
		}

		string _strFaceUrl = string.Empty;
		public string strFaceUrl {
			get {
				return _strFaceUrl;
			}
			
			set {
				_strFaceUrl = value;
			}
		}

		/// <summary>
		/// The seat is a short and uses the short overloads at tag 3.
		/// </summary>
		short _nSeatID = (short)0;
		public short nSeatID {
			get {
				return _nSeatID;
			}
			
			set {
				_nSeatID = value;
			}
		}

		long _lTotalChip = (long)0;
		public long lTotalChip {
			get {
				return _lTotalChip;
			}
			
			set {
				_lTotalChip = value;
			}
		}

		long _lBetChip = (long)0;
		public long lBetChip {
			get {
				return _lBetChip;
			}
			
			set {
				_lBetChip = value;
			}
		}

		/// <summary>
		/// Nothing here ties this value to lTotalChip or lBetChip, so any relation between the
		/// three is left to whoever fills them in.
		/// </summary>
		long _startChipInRound = (long)0;
		public long startChipInRound {
			get {
				return _startChipInRound;
			}
			
			set {
				_startChipInRound = value;
			}
		}

		public override void WriteTo(JceOutputStream _os) {
			_os.Write(lUin, 0);
			_os.Write(strName, 1);
			_os.Write(strFaceUrl, 2);
			_os.Write(nSeatID, 3);
			_os.Write(lTotalChip, 4);
			_os.Write(lBetChip, 5);
			_os.Write(startChipInRound, 6);
		}

		public override void ReadFrom(JceInputStream _is) {

			lUin = _is.Read(lUin, 0, true);
			strName = _is.Read(strName, 1, true);
			strFaceUrl = _is.Read(strFaceUrl, 2, true);
			nSeatID = _is.Read(nSeatID, 3, true);
			lTotalChip = _is.Read(lTotalChip, 4, true);
			lBetChip = _is.Read(lBetChip, 5, true);
			startChipInRound = _is.Read(startChipInRound, 6, false);

		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(lUin, "lUin");
			_ds.Display(strName, "strName");
			_ds.Display(strFaceUrl, "strFaceUrl");
			_ds.Display(nSeatID, "nSeatID");
			_ds.Display(lTotalChip, "lTotalChip");
			_ds.Display(lBetChip, "lBetChip");
			_ds.Display(startChipInRound, "startChipInRound");
		}

	}

}
