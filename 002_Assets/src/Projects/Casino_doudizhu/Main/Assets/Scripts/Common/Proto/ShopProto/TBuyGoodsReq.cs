/*
 * Jce request struct for a shop purchase. It carries the buyer's uin and game id, goods and
 * payment ids with counts, a category id and five strings. Tags 0 to 7 are required when read,
 * while tags 8 to 11 are optional. A stream ending after tag 7 therefore still decodes, and those
 * four strings keep their current values. WriteTo writes all twelve fields every time.
 */
using System.Text;
using Wup.Jce;

namespace ShopProto
{
	public sealed class TBuyGoodsReq : JceStruct
	{
		/// <summary>
		/// Numeric fields default to 0 and strings to empty, so unset values are still written as
		/// those defaults.
		/// </summary>
		private long _lUin;
		private int _iGameID;
		private long _uGoodsID;
		private long _uGoodsCount;
		private long _uPayID;
		private long _uPayCount;
		private int _iCategoryID;
		private string _sOpenID = string.Empty;
		private string _sFlowNo = string.Empty;
		private string _sOpenKey = string.Empty;
		private string _sPayToken = string.Empty;
		private string _sPf = string.Empty;
		
		public TBuyGoodsReq()
		{
		}
		
		public long lUin
		{
			get
			{
				return _lUin;
			}
			set
			{
				_lUin = value;
			}
		}

		public int iGameID
		{
			get
			{
				return _iGameID;
			}
			set
			{
				_iGameID = value;
			}
		}

		public long uGoodsID
		{
			get
			{
				return _uGoodsID;
			}
			set
			{
				_uGoodsID = value;
			}
		}

		public long uGoodsCount
		{
			get
			{
				return _uGoodsCount;
			}
			set
			{
				_uGoodsCount = value;
			}
		}

		public long uPayID
		{
			get
			{
				return _uPayID;
			}
			set
			{
				_uPayID = value;
			}
		}

		public long uPayCount
		{
			get
			{
				return _uPayCount;
			}
			set
			{
				_uPayCount = value;
			}
		}

		public int iCategoryID
		{
			get
			{
				return _iCategoryID;
			}
			set
			{
				_iCategoryID = value;
			}
		}

		public string sOpenID
		{
			get
			{
				return _sOpenID;
			}
			set
			{
				_sOpenID = value;
			}
		}

		public string sFlowNo
		{
			get
			{
				return _sFlowNo;
			}
			set
			{
				_sFlowNo = value;
			}
		}

		public string sOpenKey
		{
			get
			{
				return _sOpenKey;
			}
			set
			{
				_sOpenKey = value;
			}
		}

		public string sPayToken
		{
			get
			{
				return _sPayToken;
			}
			set
			{
				_sPayToken = value;
			}
		}

		public string sPf
		{
			get
			{
				return _sPf;
			}
			set
			{
				_sPf = value;
			}
		}

		#region Serialization Methods

		/// <summary>
		/// The tag numbers, 0 through 11, must match what the receiving side expects; a new field
		/// would take tag 12 or later.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.lUin, 0);
			_os.Write(this.iGameID, 1);
			_os.Write(this.uGoodsID, 2);
			_os.Write(this.uGoodsCount, 3);
			_os.Write(this.uPayID, 4);
			_os.Write(this.uPayCount, 5);
			_os.Write(this.iCategoryID, 6);
			_os.Write(this.sOpenID, 7);
			_os.Write(this.sFlowNo, 8);
			_os.Write(this.sOpenKey, 9);
			_os.Write(this.sPayToken, 10);
			_os.Write(this.sPf, 11);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			// Required tags: identity, goods, payment and category fields at tags 0 to 7.
			this.lUin = _is.Read(this.lUin, 0, true);
			this.iGameID = _is.Read(this.iGameID, 1, true);
			this.uGoodsID = _is.Read(this.uGoodsID, 2, true);
			this.uGoodsCount = _is.Read(this.uGoodsCount, 3, true);
			this.uPayID = _is.Read(this.uPayID, 4, true);
			this.uPayCount = _is.Read(this.uPayCount, 5, true);
			this.iCategoryID = _is.Read(this.iCategoryID, 6, true);
			this.sOpenID = _is.Read(this.sOpenID, 7, true);
			// Optional from here on: a missing tag 8, 9, 10 or 11 does not fail the read, and the
			// property keeps the value passed in as its default.
			this.sFlowNo = _is.Read(this.sFlowNo, 8, false);
			this.sOpenKey = _is.Read(this.sOpenKey, 9, false);
			this.sPayToken = _is.Read(this.sPayToken, 10, false);
			this.sPf = _is.Read(this.sPf, 11, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			// Prints all twelve fields in tag order, including sOpenKey and sPayToken, so
			// JceStructToString output contains their values verbatim.
			JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.lUin, "lUin");
            _ds.Display(this.iGameID, "iGameID");
            _ds.Display(this.uGoodsID, "uGoodsID");
            _ds.Display(this.uGoodsCount, "uGoodsCount");
            _ds.Display(this.uPayID, "uPayID");
            _ds.Display(this.uPayCount, "uPayCount");
            _ds.Display(this.iCategoryID, "iCategoryID");
            _ds.Display(this.sOpenID, "sOpenID");
            _ds.Display(this.sFlowNo, "sFlowNo");
            _ds.Display(this.sOpenKey, "sOpenKey");
            _ds.Display(this.sPayToken, "sPayToken");
            _ds.Display(this.sPf, "sPf");
		}

		#endregion
	}
}
