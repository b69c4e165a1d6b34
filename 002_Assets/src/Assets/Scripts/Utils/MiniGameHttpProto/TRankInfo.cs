/*
 * Holds one ranking entry as a JceStruct: a TUid, a nickname, a long lValue, an int rank, a face
 * URL, the byte cGaneder and a long avatar id. WriteTo writes them as tags 0 to 6 in property
 * order, and ReadFrom reads the same tags back. Tags 0 to 3 are read as required and tags 4 to 6
 * as optional, with each field's current value passed in as the fallback. Display prints the
 * fields for inspection.
 */
using System;
using System.Text;
using Wup.Jce;
namespace MiniGameHttpProto
{
	public sealed class TRankInfo : JceStruct 
	{
		/// <summary>
		/// stUid has no backing field or initializer, so it is null on a new instance until it is
		/// set or read. ReadFrom passes this current value to the stream and casts the returned
		/// object back to TUid.
		/// </summary>
		public TUid stUid
		{
			get;
			set;
		}
		public string sNickName
		{
			get{ return _sNickName;}
			set{ _sNickName = value;}
		}
		public long lValue
		{
			get{ return _lValue;}
			set{ _lValue = value;}
		}
		public int iRank
		{
			get{ return _iRank;}
			set{ _iRank = value;}
		}
		public string sFaceUrl
		{
			get{ return _sFaceUrl;}
			set{ _sFaceUrl = value;}
		}
		public byte cGaneder
		{
			get{ return _cGaneder;}
			set{ _cGaneder = value;}
		}
		public long uAvatarId
		{
			get{ return _uAvatarId;}
			set{ _uAvatarId = value;}
		}
		
		public TRankInfo()
		{
		}
		/// <summary>
		/// The fields are declared in a different order from their tags. The tags are fixed only by
		/// the numbers in WriteTo and ReadFrom (0 stUid, 1 sNickName, 2 lValue, 3 iRank, 4
		/// sFaceUrl, 5 cGaneder, 6 uAvatarId), not by this order.
		/// </summary>
		private long _lValue;
		private int _iRank;
		private long _uAvatarId;
		/// <summary>
		/// The strings start empty rather than null, so a freshly built entry holds no null
		/// strings.
		/// </summary>
		private string _sNickName = "";
		private string _sFaceUrl = "";
		/// <summary>
		/// cGaneder starts at 1, not 0. Because tag 5 is optional, this is the fallback ReadFrom
		/// passes for a fresh instance.
		/// </summary>
		private byte _cGaneder = 1;

		#region Serialization Methods
				
		/// <summary>
		/// 序列化到Stream中
		/// </summary>
		/// <param name="_os">接收序列化内容的Stream</param>
		public override void WriteTo(JceOutputStream _os)
		{
			// stUid是一个复合结构
			_os.Write(stUid, 0);
			// sNickName是一个string
			_os.Write(sNickName, 1);
			// lValue是一个long
			_os.Write(lValue, 2);
			// iRank是一个int
			_os.Write(iRank, 3);
			// sFaceUrl是一个string
			_os.Write(sFaceUrl, 4);
			// cGaneder是一个byte
			_os.Write(cGaneder, 5);
			// uAvatarId是一个long
			_os.Write(uAvatarId, 6);
		}
		
		/// <summary>
		/// 从_is中解析出当前对象
		/// </summary>
		/// <param name="_is">需要解析的流</param>
		public override void ReadFrom(JceInputStream _is)
		{
			// 解析stUid结构
			stUid = (TUid) _is.Read(stUid, (int)0, true);
			// 解析sNickName结构
			sNickName = _is.Read(sNickName, (int)1, true);
			// 解析lValue结构
			lValue = _is.Read(lValue, (int)2, true);
			// 解析iRank结构
			iRank = _is.Read(iRank, (int)3, true);
			// 解析sFaceUrl结构
			sFaceUrl = _is.Read(sFaceUrl, (int)4, false);
			// 解析cGaneder结构
			cGaneder = _is.Read(cGaneder, (int)5, false);
			// 解析uAvatarId结构
			uAvatarId = _is.Read(uAvatarId, (int)6, false);
		}

		#endregion Serialization Methods
		#region Object Methods
		/// <summary>
		/// 展现对象内容
		/// </summary>
		/// <param name="_os">内容输出StringBuilder</param>
		/// <param name="_level">相对于根对象的内容展现深度</param>
		public override void Display(StringBuilder _os, int _level)
		{
			// Display lists all seven fields in tag order, each under its property name, at the
			// depth given by _level.
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			// 展现stUid="复合结构" 
			_ds.Display(stUid, "stUid");
			// 展现sNickName="string" 
			_ds.Display(sNickName, "sNickName");
			// 展现lValue="long" 
			_ds.Display(lValue, "lValue");
			// 展现iRank="int" 
			_ds.Display(iRank, "iRank");
			// 展现sFaceUrl="string" 
			_ds.Display(sFaceUrl, "sFaceUrl");
			// 展现cGaneder="byte" 
			_ds.Display(cGaneder, "cGaneder");
			// 展现uAvatarId="long" 
			_ds.Display(uAvatarId, "uAvatarId");
		}
		#endregion Object Methods
	}
}
