/*
 * Jce struct for one reward entry: a name string, a long count and an integer type. It is the
 * element type of TaskInfo.vRewards, and all three tags are required when read.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameTaskProto
{
	public sealed class RewardInfo : JceStruct
	{
		private long _lCount;
		private int _iRewardType;
		private string _sName = string.Empty;
		
		public RewardInfo()
		{
		}
		
		public string sName
		{
			get
			{
				return _sName;
			}
			set
			{
				_sName = value;
			}
		}

		public long lCount
		{
			get
			{
				return _lCount;
			}
			set
			{
				_lCount = value;
			}
		}

		public int iRewardType
		{
			get
			{
				return _iRewardType;
			}
			set
			{
				_iRewardType = value;
			}
		}

		#region Serialization Methods

		/// <summary>
		/// Tags follow the property order (name at 0, count at 1, type at 2), not the order in
		/// which the backing fields are declared.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.sName, 0);
			_os.Write(this.lCount, 1);
			_os.Write(this.iRewardType, 2);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			this.sName = _is.Read(this.sName, 0, true);
			this.lCount = _is.Read(this.lCount, 1, true);
			this.iRewardType = _is.Read(this.iRewardType, 2, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.sName, "sName");
            _ds.Display(this.lCount, "lCount");
            _ds.Display(this.iRewardType, "iRewardType");
		}

		#endregion
	}
}
