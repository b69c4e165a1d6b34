/*
 * Jce struct describing one task: a long id, four descriptive strings, a list of RewardInfo
 * entries and two integer type fields, under tags 0 to 7. WriteTo, ReadFrom and Display share one
 * tag order, and ReadFrom requires every tag. Lists of these arrive in GetTaskConfigRsp.vConfList.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

namespace MiniGameTaskProto
{
	public sealed class TaskInfo : JceStruct
	{
		private long _iTaskId;
		private int _iType;
		private int _iRoundType;
		/// <summary>
		/// String fields start empty rather than null.
		/// </summary>
		private string _sTaskDes = string.Empty;
		private string _sAlias = string.Empty;
		private string _sRewardDes = string.Empty;
		private string _sPicUrl = string.Empty;
		
		public TaskInfo()
		{
		}
		
		public long iTaskId
		{
			get
			{
				return _iTaskId;
			}
			set
			{
				_iTaskId = value;
			}
		}

		public string sTaskDes
		{
			get
			{
				return _sTaskDes;
			}
			set
			{
				_sTaskDes = value;
			}
		}

		public string sAlias
		{
			get
			{
				return _sAlias;
			}
			set
			{
				_sAlias = value;
			}
		}

		public string sRewardDes
		{
			get
			{
				return _sRewardDes;
			}
			set
			{
				_sRewardDes = value;
			}
		}

		public string sPicUrl
		{
			get
			{
				return _sPicUrl;
			}
			set
			{
				_sPicUrl = value;
			}
		}

		/// <summary>
		/// Auto-property without an initializer, so it is null until set by a caller or by
		/// ReadFrom.
		/// </summary>
		public List<RewardInfo> vRewards
		{
			get;
			set;
		}

		public int iType
		{
			get
			{
				return _iType;
			}
			set
			{
				_iType = value;
			}
		}

		public int iRoundType
		{
			get
			{
				return _iRoundType;
			}
			set
			{
				_iRoundType = value;
			}
		}

		#region Serialization Methods

		/// <summary>
		/// The two integers sit at tags 6 and 7, after the reward list, even though their backing
		/// fields are declared right after the id.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iTaskId, 0);
			_os.Write(this.sTaskDes, 1);
			_os.Write(this.sAlias, 2);
			_os.Write(this.sRewardDes, 3);
			_os.Write(this.sPicUrl, 4);
			_os.Write(this.vRewards, 5);
			_os.Write(this.iType, 6);
			_os.Write(this.iRoundType, 7);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			this.iTaskId = _is.Read(this.iTaskId, 0, true);
			this.sTaskDes = _is.Read(this.sTaskDes, 1, true);
			this.sAlias = _is.Read(this.sAlias, 2, true);
			this.sRewardDes = _is.Read(this.sRewardDes, 3, true);
			this.sPicUrl = _is.Read(this.sPicUrl, 4, true);
            // Passes the current list as the default and casts the decoded object back to
            // List<RewardInfo>.
            this.vRewards = (List<RewardInfo>)_is.Read(this.vRewards, 5, true);
			this.iType = _is.Read(this.iType, 6, true);
			this.iRoundType = _is.Read(this.iRoundType, 7, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.iTaskId, "iTaskId");
            _ds.Display(this.sTaskDes, "sTaskDes");
            _ds.Display(this.sAlias, "sAlias");
            _ds.Display(this.sRewardDes, "sRewardDes");
            _ds.Display(this.sPicUrl, "sPicUrl");
            _ds.Display(this.vRewards, "vRewards");
            _ds.Display(this.iType, "iType");
            _ds.Display(this.iRoundType, "iRoundType");
		}

		#endregion
	}
}
