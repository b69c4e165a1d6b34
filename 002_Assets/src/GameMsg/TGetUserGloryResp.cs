/*
 * Carries the result of a glory query: a result code, a list of TUserGloryInfo entries and a
 * timestamp. These are serialized to and from the Jce tagged binary format. WriteTo and ReadFrom
 * use the same tag numbers 0 to 2, and all three fields are read as required.
 */
namespace MiniGameHttpProto
{
	using System.Collections.Generic;
	using System.Text;
	using Wup.Jce;

	public sealed class TGetUserGloryResp : JceStruct {
		private int _eResult;

		public int eResult
		{
			get { return _eResult; }
			set { _eResult = value; }
		}

		/// <summary>
		/// Starts null, unlike the int fields, which start at zero.
		/// </summary>
		public List<TUserGloryInfo> vecUserGloryInfo { get; set; }

		private int _iTimeStamp;

		public int iTimeStamp
		{
			get { return _iTimeStamp; }
			set { _iTimeStamp = value; }
		}

		public TGetUserGloryResp() {
		}

		public override void WriteTo(JceOutputStream _os) {
			_os.Write(eResult, 0);
			_os.Write(vecUserGloryInfo, 1);
			_os.Write(iTimeStamp, 2);
		}

		public override void ReadFrom(JceInputStream _is) {
			eResult = _is.Read(eResult, 0, true);
			vecUserGloryInfo = (List<TUserGloryInfo>)_is.Read(vecUserGloryInfo, 1, true);
			iTimeStamp = _is.Read(iTimeStamp, 2, true);
		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(eResult, "eResult");
			_ds.Display(vecUserGloryInfo, "vecUserGloryInfo");
			_ds.Display(iTimeStamp, "iTimeStamp");
		}
	}
}
