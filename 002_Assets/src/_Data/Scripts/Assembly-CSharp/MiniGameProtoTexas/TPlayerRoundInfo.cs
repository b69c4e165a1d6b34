/*
 * A Jce struct holding a player's per-round figures on tags 0 to 4: an int uid, a nickname string
 * and three int coin or chip amounts. All five tags are optional on read, and WriteTo, ReadFrom
 * and Display keep the same order.
 */
namespace MiniGameProtoTexas
{
	using Wup.Jce;
	using System.Text;
	
	public sealed class TPlayerRoundInfo : JceStruct
	{
		/// <summary>
		/// uid is a 32-bit int, while the uin fields elsewhere in this namespace are long.
		/// </summary>
		private int _uid = (int)0;
		public int uid
		{
			get
			{
				return this._uid;
			}
			set
			{
				this._uid = value;
			}
		}

		private string _gameNickName = string.Empty;
		public string gameNickName
		{
			get
			{
				return this._gameNickName;
			}
			set
			{
				this._gameNickName = value;
			}
		}

		/// <summary>
		/// The three amount fields are int, not long. Values above 2147483647 cannot be held or
		/// written here.
		/// </summary>
		private int _roundCoin = (int)0;
		public int roundCoin
		{
			get
			{
				return this._roundCoin;
			}
			set
			{
				this._roundCoin = value;
			}
		}

		private int _buyinChips = (int)0;
		public int buyinChips
		{
			get
			{
				return this._buyinChips;
			}
			set
			{
				this._buyinChips = value;
			}
		}

		private int _roundCoinHistory = (int)0;
		public int roundCoinHistory
		{
			get
			{
				return this._roundCoinHistory;
			}
			set
			{
				this._roundCoinHistory = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.uid, 0);
			_os.Write(this.gameNickName, 1);
			_os.Write(this.roundCoin, 2);
			_os.Write(this.buyinChips, 3);
			_os.Write(this.roundCoinHistory, 4);
		}
		/// <summary>
		/// Each optional Read falls back to the value passed in. A fresh object reading a message
		/// that lacks a tag therefore gets 0 or string.Empty for it.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.uid =  _is.Read(this.uid, 0, false);
			this.gameNickName =  _is.Read(this.gameNickName, 1, false);
			this.roundCoin =  _is.Read(this.roundCoin, 2, false);
			this.buyinChips =  _is.Read(this.buyinChips, 3, false);
			this.roundCoinHistory =  _is.Read(this.roundCoinHistory, 4, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.uid, "uid");
			_ds.Display(this.gameNickName, "gameNickName");
			_ds.Display(this.roundCoin, "roundCoin");
			_ds.Display(this.buyinChips, "buyinChips");
			_ds.Display(this.roundCoinHistory, "roundCoinHistory");
		}
	}

}
