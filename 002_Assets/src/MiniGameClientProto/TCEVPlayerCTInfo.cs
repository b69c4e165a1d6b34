/*
 * Describes one player entry under required Jce tags 0 to 3: an int id, a short seat, an int coin
 * count and a short place. WriteTo and ReadFrom use matching tags, and Display prints the same
 * four fields by name.
 */
namespace MiniGameClientProto {
	using System.Text;
	using Wup.Jce;
	

	public sealed class TCEVPlayerCTInfo : JceStruct {

		public TCEVPlayerCTInfo() {
		}

		/// <summary>
		/// iUin is an int here, while other records in this namespace hold lUin as a long, so
		/// values from the two are not interchangeable without a range check.
		/// </summary>
		int _iUin = 0;
		public int iUin {
			get {
				return _iUin;
			}
			
			set {
				_iUin = value;
			}
		}

		short _nSeatID = (short)0;
		public short nSeatID {
			get {
				return _nSeatID;
			}
			
			set {
				_nSeatID = value;
			}
		}

		int _iCoinCount = 0;
		public int iCoinCount {
			get {
				return _iCoinCount;
			}
			
			set {
				_iCoinCount = value;
			}
		}

		short _nPlace = (short)0;
		public short nPlace {
			get {
				return _nPlace;
			}
			
			set {
				_nPlace = value;
			}
		}

		public override void WriteTo(JceOutputStream _os) {
			_os.Write(iUin, 0);
			_os.Write(nSeatID, 1);
			_os.Write(iCoinCount, 2);
			_os.Write(nPlace, 3);
		}

		public override void ReadFrom(JceInputStream _is) {

			iUin = _is.Read(iUin, 0, true);
			nSeatID = _is.Read(nSeatID, 1, true);
			iCoinCount = _is.Read(iCoinCount, 2, true);
			nPlace = _is.Read(nPlace, 3, true);

		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iUin, "iUin");
			_ds.Display(nSeatID, "nSeatID");
			_ds.Display(iCoinCount, "iCoinCount");
			_ds.Display(nPlace, "nPlace");
		}

	}

}
