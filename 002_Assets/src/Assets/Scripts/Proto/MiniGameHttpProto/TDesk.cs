/*
 * Defines two JCE statistic records. One holds totals for a category of rounds (count, profit,
 * wins, losses), and the other holds per-hand-type figures (type, round count, profit, wins). Each
 * class writes its four ints under tags 0 to 3 and reads them back as optional tags. A partial
 * payload therefore decodes with the missing counters left as they were, which is zero on a fresh
 * object. Display prints each value with its field name for debugging.
 */
using System.Text;
using Wup.Jce;
#pragma warning disable 1591, 169, 219
namespace MiniGameHttpProto
{
	public sealed class AllinDataInfo : Wup.Jce.JceStruct
	{
		private int _iAllinCount;
		private int _iAllinProfit;
		private int _iAllinWin;
		private int _iAllinLost;
		/// <summary>
		/// There are no strings or lists, so nothing needs initializing, and all four counters
		/// start at zero.
		/// </summary>
		public AllinDataInfo()
		{
		}
		// 总crash局数
		public int iAllinCount
		{
			get
			{
				return _iAllinCount;
			}
			set
			{
				_iAllinCount = value;
			}
		}
		// 总盈利
		public int iAllinProfit
		{
			get
			{
				return _iAllinProfit;
			}
			set
			{
				_iAllinProfit = value;
			}
		}
		// 总赢局数
		public int iAllinWin
		{
			get
			{
				return _iAllinWin;
			}
			set
			{
				_iAllinWin = value;
			}
		}
		// 总败局数
		public int iAllinLost
		{
			get
			{
				return _iAllinLost;
			}
			set
			{
				_iAllinLost = value;
			}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iAllinCount, 0);
			_os.Write(this.iAllinProfit, 1);
			_os.Write(this.iAllinWin, 2);
			_os.Write(this.iAllinLost, 3);
		}
		/// <summary>
		/// All four reads are optional. A payload carrying only tags 0 and 1 sets the count and
		/// profit and leaves the win and loss totals untouched.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.iAllinCount = _is.Read(this.iAllinCount, 0, false);
			this.iAllinProfit = _is.Read(this.iAllinProfit, 1, false);
			this.iAllinWin = _is.Read(this.iAllinWin, 2, false);
			this.iAllinLost = _is.Read(this.iAllinLost, 3, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			// 总crash局数
			_ds.Display(this.iAllinCount, "iAllinCount");
			// 总盈利
			_ds.Display(this.iAllinProfit, "iAllinProfit");
			// 总赢局数
			_ds.Display(this.iAllinWin, "iAllinWin");
			// 总败局数
			_ds.Display(this.iAllinLost, "iAllinLost");
		}
	}

	public sealed class HandCardInfo : Wup.Jce.JceStruct
	{
		private int _iHandCardType;
		private int _iHandCardCount;
		private int _iHandCardProfit;
		private int _iHandCardWinCount;
		/// <summary>
		/// This is a value-only record, and every field starts at zero.
		/// </summary>
		public HandCardInfo()
		{
		}
		// 手牌类型
		public int iHandCardType
		{
			get
			{
				return _iHandCardType;
			}
			set
			{
				_iHandCardType = value;
			}
		}
		// 手牌局数
		public int iHandCardCount
		{
			get
			{
				return _iHandCardCount;
			}
			set
			{
				_iHandCardCount = value;
			}
		}
		// 手牌盈利
		public int iHandCardProfit
		{
			get
			{
				return _iHandCardProfit;
			}
			set
			{
				_iHandCardProfit = value;
			}
		}
		// 手牌赢局
		public int iHandCardWinCount
		{
			get
			{
				return _iHandCardWinCount;
			}
			set
			{
				_iHandCardWinCount = value;
			}
		}
		/// <summary>
		/// Tag numbers here must match ReadFrom below, with the hand type under tag 0 and its
		/// count, profit and wins under tags 1 to 3.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iHandCardType, 0);
			_os.Write(this.iHandCardCount, 1);
			_os.Write(this.iHandCardProfit, 2);
			_os.Write(this.iHandCardWinCount, 3);
		}
		/// <summary>
		/// Follows the same optional pattern as AllinDataInfo: a missing tag leaves that field at
		/// its previous value.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.iHandCardType = _is.Read(this.iHandCardType, 0, false);
			this.iHandCardCount = _is.Read(this.iHandCardCount, 1, false);
			this.iHandCardProfit = _is.Read(this.iHandCardProfit, 2, false);
			this.iHandCardWinCount = _is.Read(this.iHandCardWinCount, 3, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			// 手牌类型
			_ds.Display(this.iHandCardType, "iHandCardType");
			// 手牌局数
			_ds.Display(this.iHandCardCount, "iHandCardCount");
			// 手牌盈利
			_ds.Display(this.iHandCardProfit, "iHandCardProfit");
			// 手牌赢局
			_ds.Display(this.iHandCardWinCount, "iHandCardWinCount");
		}
	}

}
#pragma warning restore 1591, 169, 219
