/*
 * Jce response struct holding a result code, a list of TaskInfo entries and an md5 string under
 * tags 0, 1 and 2. All three tags are required when read.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

namespace MiniGameTaskProto
{
	public sealed class GetTaskConfigRsp : JceStruct
	{
		private int _iResult;
		private string _sMd5 = string.Empty;
		
		public GetTaskConfigRsp()
		{
		}
		
		public int iResult
		{
			get
			{
				return _iResult;
			}
			set
			{
				_iResult = value;
			}
		}

		/// <summary>
		/// Auto-property with no initializer, so it is null until assigned or filled by ReadFrom.
		/// </summary>
		public List<TaskInfo> vConfList
		{
			get;
			set;
		}

		public string sMd5
		{
			get
			{
				return _sMd5;
			}
			set
			{
				_sMd5 = value;
			}
		}

		#region Serialization Methods

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iResult, 0);
			_os.Write(this.vConfList, 1);
			_os.Write(this.sMd5, 2);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			this.iResult = _is.Read(this.iResult, 0, true);
            // The current list is passed as the reader's default, and the decoded object is cast
            // back to List<TaskInfo>.
            this.vConfList = (List<TaskInfo>)_is.Read(this.vConfList, 1, true);
			this.sMd5 = _is.Read(this.sMd5, 2, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.iResult, "iResult");
            _ds.Display(this.vConfList, "vConfList");
            _ds.Display(this.sMd5, "sMd5");
		}

		#endregion
	}
}
