/*
 * A Jce struct for one pot: a long bet amount on tag 0 and a list of longs named vecSharePlayers
 * on tag 1. Both tags are required on read, so a payload without either one fails to decode.
 */
namespace MiniGameProtoTexas
{
	using Wup.Jce;
	using System.Collections.Generic;
	using System.Text;
	
	public sealed class TPot : JceStruct
	{
		private long _nBet = (long)0;
		public long nBet
		{
			get
			{
				return this._nBet;
			}
			set
			{
				this._nBet = value;
			}
		}

		public List<long> vecSharePlayers{ get; set; }
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.nBet, 0);
			_os.Write(this.vecSharePlayers, 1);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			this.nBet =  _is.Read(this.nBet, 0, true);
			this.vecSharePlayers = (List<long>)_is.Read(this.vecSharePlayers, 1, true);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.nBet, "nBet");
			_ds.Display<long>(this.vecSharePlayers, "vecSharePlayers");
		}
	}

}
