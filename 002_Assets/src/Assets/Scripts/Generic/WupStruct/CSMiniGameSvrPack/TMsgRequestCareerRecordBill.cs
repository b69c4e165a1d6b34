/*
 * Carries a 64-bit uin under tag 0 and two int bill markers under tags 1 and 2, all optional on
 * read.
 */
using Wup.Jce;
using System.Text;

namespace MiniGameClientProto
{
	public sealed class TMsgRequestCareerRecordBill : JceStruct
	{
		
		private long _lUin;
		
		private int _iGetBillBeginning;
		
		private int _iGetBilltoEnd;
		
		public TMsgRequestCareerRecordBill()
		{
		}
		
		///<summary>
		/// 用户UIN
		///</summary>
		public long lUin
		{
			get
			{
				return this._lUin;
			}
			set
			{
				this._lUin = value;
			}
		}
		
		///<summary>
		/// 账单起始标志
		///</summary>
		public int iGetBillBeginning
		{
			get
			{
				return this._iGetBillBeginning;
			}
			set
			{
				this._iGetBillBeginning = value;
			}
		}
		
		///<summary>
		/// 账单截止标志
		///</summary>
		public int iGetBilltoEnd
		{
			get
			{
				return this._iGetBilltoEnd;
			}
			set
			{
				this._iGetBilltoEnd = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.lUin, 0);
			// Both markers are written as given. Nothing here checks that the start marker comes
			// before the end marker or that either one is non-negative.
			_os.Write(this.iGetBillBeginning, 1);
			_os.Write(this.iGetBilltoEnd, 2);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			// Any tag missing from the stream keeps that field's current value. A fresh instance
			// given only tag 0 therefore reads back iGetBillBeginning and iGetBilltoEnd as 0.
			this.lUin = _is.Read(this.lUin, 0, false);
			this.iGetBillBeginning = _is.Read(this.iGetBillBeginning, 1, false);
			this.iGetBilltoEnd = _is.Read(this.iGetBilltoEnd, 2, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.lUin, "lUin");
			_ds.Display(this.iGetBillBeginning, "iGetBillBeginning");
			_ds.Display(this.iGetBilltoEnd, "iGetBilltoEnd");
		}
		
	}
}
