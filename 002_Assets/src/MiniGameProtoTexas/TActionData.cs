/*
 * Pairs an action type code with a long money amount, serialized under Jce tags 0 and 1.
 */
using System.Text;
using Wup.Jce;
namespace MiniGameProtoTexas
{
	public sealed class TActionData : JceStruct
	{
		public TActionData()
		{
		}
		
		public int iActionType
		{
			get
			{
				return _iActionType;
			}
			set
			{
				_iActionType = value;
			}
		}
		
		public long lActionMoney
		{
			get
			{
				return _lActionMoney;
			}
			set
			{
				_lActionMoney = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(iActionType, 0);
			_os.Write(lActionMoney, 1);
		}
		
		
		/// <summary>
		/// Both tags are optional here, unlike most structs in this group. A message with neither
		/// tag decodes to the current values, which are 0 and 0 for a new instance.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			iActionType = (int) _is.Read(iActionType, 0, false);
			lActionMoney = (long) _is.Read(lActionMoney, 1, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iActionType, "iActionType");
			_ds.Display(lActionMoney, "lActionMoney");
		}
		
		private int _iActionType = 0;
		private long _lActionMoney = 0;
	}
}
