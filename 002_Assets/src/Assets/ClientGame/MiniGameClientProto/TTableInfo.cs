/*
 * Holds one table's state as a Jce record: a table ID, a status, three player lists, a host
 * identifier and a start time. WriteTo writes each value under a fixed numeric tag from 0 to 6,
 * ReadFrom reads the same tags back, and Display prints them by name. The tag numbers, not the
 * order of declaration, set the wire layout, so WriteTo and ReadFrom must stay paired.
 */
#region Using directives

using System.Text;
using Wup.Jce;
using System.Collections.Generic;

#endregion

namespace MiniGameClientProto
{
	public sealed class TTableInfo : JceStruct
	{
		
		private short _nTableID = 0;
		private short _nTableStatus = 0;
		private int _iHostUin = 0;
		private long _lStartGameTime = 0L;
		
		public TTableInfo()
		{
		}
		
		public short nTableID
		{
			get
			{
				return _nTableID;
			}
			set
			{
				_nTableID = value;
			}
		}
		
		public short nTableStatus
		{
			get
			{
				return _nTableStatus;
			}
			set
			{
				_nTableStatus = value;
			}
		}
		
		/// <summary>
		/// Auto-property with no initializer, so it is null on a fresh instance until it is set or
		/// filled by ReadFrom. The same holds for the two lists below.
		/// </summary>
		public List<TPlayerInfo> vecPlayerList {
			get;
			set;
		}
		
		public List<TCEVPlayerCTInfo> vPlayerCtInfo {
			get;
			set;
		}
		
		public List<TPlayerItemList> vPlayerItemList {
			get;
			set;
		}
		
		public int iHostUin
		{
			get
			{
				return _iHostUin;
			}
			set
			{
				_iHostUin = value;
			}
		}
		
		public long lStartGameTime
		{
			get
			{
				return _lStartGameTime;
			}
			set
			{
				_lStartGameTime = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(nTableID, 0);
			_os.Write(nTableStatus, 1);
			_os.Write(vecPlayerList, 2);
			_os.Write(vPlayerCtInfo, 3);
			_os.Write(vPlayerItemList, 4);
			_os.Write(iHostUin, 5);
			_os.Write(lStartGameTime, 6);
		}

		/// <summary>
		/// Tags 0 to 2 are read as required and tags 3 to 6 as optional. Each call passes in the
		/// current value, so a payload that stops after tag 2 leaves iHostUin and lStartGameTime at
		/// 0 on a fresh instance.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			nTableID = _is.Read(nTableID, 0, true);
			nTableStatus = _is.Read(nTableStatus, 1, true);
			this.vecPlayerList = (List<TPlayerInfo>)_is.Read<List<TPlayerInfo>>(vecPlayerList, 2, true);
			this.vPlayerCtInfo = (List<TCEVPlayerCTInfo>)_is.Read<List<TCEVPlayerCTInfo>>(vPlayerCtInfo, 3, false);
			this.vPlayerItemList = (List<TPlayerItemList>)_is.Read<List<TPlayerItemList>>(vPlayerItemList, 4, false);
			iHostUin = _is.Read(iHostUin, 5, false);
			lStartGameTime = _is.Read(lStartGameTime, 6, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(nTableID, "nTableID");
			_ds.Display(nTableStatus, "nTableStatus");
			_ds.Display<TPlayerInfo>(vecPlayerList, "vecPlayerList");
			_ds.Display<TCEVPlayerCTInfo>(vPlayerCtInfo, "vPlayerCtInfo");
			_ds.Display<TPlayerItemList>(vPlayerItemList, "vPlayerItemList");
			_ds.Display(iHostUin, "iHostUin");
			_ds.Display(lStartGameTime, "lStartGameTime");
		}

	}
}
