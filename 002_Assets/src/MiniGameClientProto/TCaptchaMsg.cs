/*
 * Carries a picture check under required Jce tags 0 to 2: an int picture type, a string signature
 * and the picture bytes.
 */
namespace MiniGameClientProto {
	using System.Text;
	using System.Collections.Generic;
	using Wup.Jce;
	

	public sealed class TCaptchaMsg : JceStruct {

		public TCaptchaMsg() {
		}

		int _iPicType = 0;
		public int iPicType {
			get {
				return _iPicType;
			}
			
			set {
				_iPicType = value;
			}
		}

		string _strPicSig = string.Empty;
		public string strPicSig {
			get {
				return _strPicSig;
			}
			
			set {
				_strPicSig = value;
			}
		}

		/// <summary>
		/// Null until set or read. WriteTo passes the list as object, so the Jce writer picks the
		/// list encoding from its run-time type.
		/// </summary>
		public System.Collections.Generic.List<byte> vecPicData {
			get;
			set;
		}

		public override void WriteTo(JceOutputStream _os) {
			_os.Write(iPicType, 0);
			_os.Write(strPicSig, 1);
			_os.Write((object)vecPicData, 2);
		}

		public override void ReadFrom(JceInputStream _is) {

			iPicType = _is.Read(iPicType, 0, true);
			strPicSig = _is.Read(strPicSig, 1, true);
			vecPicData = (System.Collections.Generic.List<byte>)_is.Read<System.Collections.Generic.List<byte>>(vecPicData, 2, true);

		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iPicType, "iPicType");
			_ds.Display(strPicSig, "strPicSig");
			_ds.Display<byte>(vecPicData, "vecPicData");
		}

	}

}
