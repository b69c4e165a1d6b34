/*
 * Carries a zone id, a configuration string and an int time value under required Jce tags 0 to 2.
 */
namespace MiniGameClientProto {
	using System.Text;
	using Wup.Jce;
	

	public sealed class TContestCfgInfo : JceStruct {

		public TContestCfgInfo() {
		}

		short _nZoneID = (short)0;
		public short nZoneID {
			get {
				return _nZoneID;
			}
			
			set {
				_nZoneID = value;
			}
		}

		/// <summary>
		/// The configuration is kept as one opaque string; this type does no parsing or checking of
		/// its contents.
		/// </summary>
		string _strContestCfg = string.Empty;
		public string strContestCfg {
			get {
				return _strContestCfg;
			}
			
			set {
				_strContestCfg = value;
			}
		}

		/// <summary>
		/// An int written with the int overload, so it is limited to the int range, unlike the long
		/// time fields elsewhere in this namespace.
		/// </summary>
		int _iContestCfgTime = (int)0;
		public int iContestCfgTime {
			get {
				return _iContestCfgTime;
			}
			
			set {
				_iContestCfgTime = value;
			}
		}

		public override void WriteTo(JceOutputStream _os) {
			_os.Write(nZoneID, 0);
			_os.Write(strContestCfg, 1);
			_os.Write(iContestCfgTime, 2);
		}

		public override void ReadFrom(JceInputStream _is) {

			nZoneID = _is.Read(nZoneID, 0, true);
			strContestCfg = _is.Read(strContestCfg, 1, true);
			iContestCfgTime = _is.Read(iContestCfgTime, 2, true);

		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(nZoneID, "nZoneID");
			_ds.Display(strContestCfg, "strContestCfg");
			_ds.Display(iContestCfgTime, "iContestCfgTime");
		}

	}

}
