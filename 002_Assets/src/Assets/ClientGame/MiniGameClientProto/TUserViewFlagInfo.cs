/*
 * Packs three short values, a reason, a view flag and a view player count, into Jce tags 0 to 2,
 * all required on read, and prints them by name.
 */
#region Using directives

using System.Text;
using Wup.Jce;

#endregion

namespace MiniGameClientProto
{
	public sealed class TUserViewFlagInfo : JceStruct
	{
		
		private short _nReason = 0;
		private short _nViewFlag = 0;
		private short _nViewPlayerCount = 0;
		
		public TUserViewFlagInfo()
		{
		}
		
		public short nReason
		{
			get
			{
				return _nReason;
			}
			set
			{
				_nReason = value;
			}
		}
		
		public short nViewFlag
		{
			get
			{
				return _nViewFlag;
			}
			set
			{
				_nViewFlag = value;
			}
		}
		
		public short nViewPlayerCount
		{
			get
			{
				return _nViewPlayerCount;
			}
			set
			{
				_nViewPlayerCount = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(nReason, 0);
			_os.Write(nViewFlag, 1);
			_os.Write(nViewPlayerCount, 2);
		}

		/// <summary>
		/// All three tags are required, so, unlike the optional tags elsewhere in this namespace,
		/// none of them can be left out of an input.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			nReason = _is.Read(nReason, 0, true);
			nViewFlag = _is.Read(nViewFlag, 1, true);
			nViewPlayerCount = _is.Read(nViewPlayerCount, 2, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(nReason, "nReason");
			_ds.Display(nViewFlag, "nViewFlag");
			_ds.Display(nViewPlayerCount, "nViewPlayerCount");
		}

	}
}
