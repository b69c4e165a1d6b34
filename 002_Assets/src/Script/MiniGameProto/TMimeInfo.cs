/*
 * Describes a mime resource record: id, name, file name, URL string, upgrade type and version,
 * save path, and an optional type, size and preview URL. Tags 0 to 6 are required on read and 7 to
 * 9 optional. Display prints every field under its property name.
 */
namespace MiniGameHttpProto
{
	using System.Text;
	using Wup.Jce;

	public sealed class TMimeInfo : JceStruct {
		private int _mimeId;

		public int mimeId
		{
			get { return _mimeId; }
			set { _mimeId = value; }
		}

		/// <summary>
		/// The string fields default to empty strings, so a fresh object holds no null text before
		/// a read or assignment.
		/// </summary>
		private string _mimeName = string.Empty;

		public string mimeName
		{
			get { return _mimeName; }
			set { _mimeName = value; }
		}

		private string _fileName = string.Empty;

		public string fileName
		{
			get { return _fileName; }
			set { _fileName = value; }
		}

		private string _mimeUrl = string.Empty;

		public string mimeUrl
		{
			get { return _mimeUrl; }
			set { _mimeUrl = value; }
		}

		private int _upgradeType;

		public int upgradeType
		{
			get { return _upgradeType; }
			set { _upgradeType = value; }
		}

		private int _upgradeVersion;

		public int upgradeVersion
		{
			get { return _upgradeVersion; }
			set { _upgradeVersion = value; }
		}

		private string _savePath = string.Empty;

		public string savePath
		{
			get { return _savePath; }
			set { _savePath = value; }
		}

		/// <summary>
		/// mimeType is a short, so values outside -32768 to 32767 cannot be stored in it.
		/// </summary>
		private short _mimeType;

		public short mimeType
		{
			get { return _mimeType; }
			set { _mimeType = value; }
		}

		private int _mimeSize;

		public int mimeSize
		{
			get { return _mimeSize; }
			set { _mimeSize = value; }
		}

		private string _previewUrl = string.Empty;

		public string previewUrl
		{
			get { return _previewUrl; }
			set { _previewUrl = value; }
		}

		public TMimeInfo() {
		}

		public override void WriteTo(JceOutputStream _os) {
			_os.Write(mimeId, 0);
			_os.Write(mimeName, 1);
			_os.Write(fileName, 2);
			_os.Write(mimeUrl, 3);
			_os.Write(upgradeType, 4);
			_os.Write(upgradeVersion, 5);
			_os.Write(savePath, 6);
			_os.Write(mimeType, 7);
			_os.Write(mimeSize, 8);
			_os.Write(previewUrl, 9);
		}

		/// <summary>
		/// Reading follows the same tag order as WriteTo; the required flag turns false at tag 7.
		/// </summary>
		public override void ReadFrom(JceInputStream _is) {
			mimeId = _is.Read(mimeId, 0, true);
			mimeName = _is.Read(mimeName, 1, true);
			fileName = _is.Read(fileName, 2, true);
			mimeUrl = _is.Read(mimeUrl, 3, true);
			upgradeType = _is.Read(upgradeType, 4, true);
			upgradeVersion = _is.Read(upgradeVersion, 5, true);
			savePath = _is.Read(savePath, 6, true);
			// A stream that ends after savePath still decodes, leaving mimeType, mimeSize and
			// previewUrl at their current values: zero, zero and an empty string on a new object.
			mimeType = _is.Read(mimeType, 7, false);
			mimeSize = _is.Read(mimeSize, 8, false);
			previewUrl = _is.Read(previewUrl, 9, false);
		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(mimeId, "mimeId");
			_ds.Display(mimeName, "mimeName");
			_ds.Display(fileName, "fileName");
			_ds.Display(mimeUrl, "mimeUrl");
			_ds.Display(upgradeType, "upgradeType");
			_ds.Display(upgradeVersion, "upgradeVersion");
			_ds.Display(savePath, "savePath");
			_ds.Display(mimeType, "mimeType");
			_ds.Display(mimeSize, "mimeSize");
			_ds.Display(previewUrl, "previewUrl");
		}
	}
}
