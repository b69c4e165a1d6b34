/*
 * Describes one reward entry: a time value, a name, a rank, the reward item's name, count and URL
 * string, and a reward value, as used in TMTTGameInfo.vecBestRewardList. All seven fields travel
 * as required Jce tags 0 to 6, written and read in the same order.
 */
namespace MiniGameHttpProto
{
	using System.Text;
	using Wup.Jce;

	public sealed class TMTTRewardInfo : JceStruct {
		private int _iMTTTime;

		public int iMTTTime
		{
			get { return _iMTTTime; }
			set { _iMTTTime = value; }
		}

		/// <summary>
		/// String fields start as empty strings rather than null, so a fresh object has a non-null
		/// value for each before any read.
		/// </summary>
		private string _sMTTName = string.Empty;

		public string sMTTName
		{
			get { return _sMTTName; }
			set { _sMTTName = value; }
		}

		private int _iRank;

		public int iRank
		{
			get { return _iRank; }
			set { _iRank = value; }
		}

		private string _sRewardItemName = string.Empty;

		public string sRewardItemName
		{
			get { return _sRewardItemName; }
			set { _sRewardItemName = value; }
		}

		private int _iRewardItemCount;

		public int iRewardItemCount
		{
			get { return _iRewardItemCount; }
			set { _iRewardItemCount = value; }
		}

		private string _sRewardItemURL = string.Empty;

		public string sRewardItemURL
		{
			get { return _sRewardItemURL; }
			set { _sRewardItemURL = value; }
		}

		private int _iRewardValue;

		public int iRewardValue
		{
			get { return _iRewardValue; }
			set { _iRewardValue = value; }
		}

		public TMTTRewardInfo() {
		}

		public override void WriteTo(JceOutputStream _os) {
			_os.Write(iMTTTime, 0);
			_os.Write(sMTTName, 1);
			_os.Write(iRank, 2);
			_os.Write(sRewardItemName, 3);
			_os.Write(iRewardItemCount, 4);
			_os.Write(sRewardItemURL, 5);
			_os.Write(iRewardValue, 6);
		}

		/// <summary>
		/// Each Read gets the current value and returns the decoded one; because every tag is
		/// required, all seven must be present in the stream.
		/// </summary>
		public override void ReadFrom(JceInputStream _is) {
			iMTTTime = _is.Read(iMTTTime, 0, true);
			sMTTName = _is.Read(sMTTName, 1, true);
			iRank = _is.Read(iRank, 2, true);
			sRewardItemName = _is.Read(sRewardItemName, 3, true);
			iRewardItemCount = _is.Read(iRewardItemCount, 4, true);
			sRewardItemURL = _is.Read(sRewardItemURL, 5, true);
			iRewardValue = _is.Read(iRewardValue, 6, true);
		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iMTTTime, "iMTTTime");
			_ds.Display(sMTTName, "sMTTName");
			_ds.Display(iRank, "iRank");
			_ds.Display(sRewardItemName, "sRewardItemName");
			_ds.Display(iRewardItemCount, "iRewardItemCount");
			_ds.Display(sRewardItemURL, "sRewardItemURL");
			_ds.Display(iRewardValue, "iRewardValue");
		}
	}
}
