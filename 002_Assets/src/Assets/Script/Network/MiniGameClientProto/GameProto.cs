/*
 * Defines a JCE-serializable record of a player's bonus-currency state: the balance, accumulated
 * points, points to the next level, current and exchangeable star counts, and a validity value.
 * WriteTo emits the six values under tags 0 to 5. ReadFrom pulls them back by the same tags, and
 * Display renders them as named lines for debugging. The three methods must keep the same tag for
 * each field, or a peer will decode values into the wrong slots.
 */
using System.Text;
using Wup.Jce;
#pragma warning disable 1591, 169, 219
namespace MiniGameClientProto
{
	/// <summary>
	/// Every field is a plain value type, so a new instance starts with all six at zero, and the
	/// constructor does no extra work.
	/// </summary>
	public sealed class UserBonusInfo : Wup.Jce.JceStruct
	{
		private long _lBallance;
		private long _lAccPoint;
		private long _lNextLvlPoint;
		private int _iCurStar;
		private int _iExchangeStar;
		private long _uValidDate;
		public UserBonusInfo()
		{
		}
		// 当前通宝,如果为-1，表示曾经充值成功，但是当前余额不足以兑换本次晋级的合理游戏币.客户端需要提醒他进入大厅来兑换当前需要的游戏币.
		public long lBallance
		{
			get
			{
				return _lBallance;
			}
			set
			{
				_lBallance = value;
			}
		}
		// 累计积分
		public long lAccPoint
		{
			get
			{
				return _lAccPoint;
			}
			set
			{
				_lAccPoint = value;
			}
		}
		// 2个级别之间的差距
		public long lNextLvlPoint
		{
			get
			{
				return _lNextLvlPoint;
			}
			set
			{
				_lNextLvlPoint = value;
			}
		}
		// 当前星级
		public int iCurStar
		{
			get
			{
				return _iCurStar;
			}
			set
			{
				_iCurStar = value;
			}
		}
		// 当前可兑换星级
		public int iExchangeStar
		{
			get
			{
				return _iExchangeStar;
			}
			set
			{
				_iExchangeStar = value;
			}
		}
		// 赠币有效期
		public long uValidDate
		{
			get
			{
				return _uValidDate;
			}
			set
			{
				_uValidDate = value;
			}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			// 当前通宝,如果为-1，表示曾经充值成功，但是当前余额不足以兑换本次晋级的合理游戏币.客户端需要提醒他进入大厅来兑换当前需要的游戏币.
			_os.Write(this.lBallance, 0);
			// 累计积分
			_os.Write(this.lAccPoint, 1);
			// 2个级别之间的差距
			_os.Write(this.lNextLvlPoint, 2);
			// 当前星级
			_os.Write(this.iCurStar, 3);
			// 当前可兑换星级
			_os.Write(this.iExchangeStar, 4);
			// 赠币有效期
			_os.Write(this.uValidDate, 5);
		}
		/// <summary>
		/// Each field is read with the required flag set, so the stream treats a payload missing
		/// any of tags 0 to 5 as an error. The current value is passed only as the typed default.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			// 当前通宝,如果为-1，表示曾经充值成功，但是当前余额不足以兑换本次晋级的合理游戏币.客户端需要提醒他进入大厅来兑换当前需要的游戏币.
			this.lBallance = _is.Read(this.lBallance, 0, true);
			// 累计积分
			this.lAccPoint = _is.Read(this.lAccPoint, 1, true);
			// 2个级别之间的差距
			this.lNextLvlPoint = _is.Read(this.lNextLvlPoint, 2, true);
			// 当前星级
			this.iCurStar = _is.Read(this.iCurStar, 3, true);
			// 当前可兑换星级
			this.iExchangeStar = _is.Read(this.iExchangeStar, 4, true);
			// 赠币有效期
			this.uValidDate = _is.Read(this.uValidDate, 5, true);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			// 当前通宝,如果为-1，表示曾经充值成功，但是当前余额不足以兑换本次晋级的合理游戏币.客户端需要提醒他进入大厅来兑换当前需要的游戏币.
			_ds.Display(this.lBallance, "lBallance");
			// 累计积分
			_ds.Display(this.lAccPoint, "lAccPoint");
			// 2个级别之间的差距
			_ds.Display(this.lNextLvlPoint, "lNextLvlPoint");
			// 当前星级
			_ds.Display(this.iCurStar, "iCurStar");
			// 当前可兑换星级
			_ds.Display(this.iExchangeStar, "iExchangeStar");
			// 赠币有效期
			_ds.Display(this.uValidDate, "uValidDate");
		}
	}

}
#pragma warning restore 1591, 169, 219
