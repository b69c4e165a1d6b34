/*
 * Describes the result of an item update as a Jce record under tags 0 to 3: goods ID, type, name
 * and notice text. The two numeric tags are required and the two strings are optional.
 */
#region Using directives

using System.Text;
using Wup.Jce;

#endregion

namespace MiniGameClientProto
{
	public sealed class TUserItemUpdateRet : JceStruct
	{
		
		/// <summary>
		/// Despite its prefix this is a signed long, written and read under tag 0.
		/// </summary>
		private long _uGoodsID = 0L;
		private int _iGoodsType = 0;
		private string _sGoodsName = string.Empty;
		private string _sNoticeTips = string.Empty;
		
		public TUserItemUpdateRet()
		{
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
		
		public int iGoodsType
		{
			get
			{
				return _iGoodsType;
			}
			set
			{
				_iGoodsType = value;
			}
		}
		
		public string sGoodsName
		{
			get
			{
				return _sGoodsName;
			}
			set
			{
				_sGoodsName = value;
			}
		}
		
		public string sNoticeTips
		{
			get
			{
				return _sNoticeTips;
			}
			set
			{
				_sNoticeTips = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(uGoodsID, 0);
			_os.Write(iGoodsType, 1);
			_os.Write(sGoodsName, 2);
			_os.Write(sNoticeTips, 3);
		}

		/// <summary>
		/// A payload that carries only tags 0 and 1 still reads. sGoodsName and sNoticeTips then
		/// keep their current values, which are empty strings on a fresh instance.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			uGoodsID = _is.Read(uGoodsID, 0, true);
			iGoodsType = _is.Read(iGoodsType, 1, true);
			sGoodsName = _is.Read(sGoodsName, 2, false);
			sNoticeTips = _is.Read(sNoticeTips, 3, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(uGoodsID, "uGoodsID");
			_ds.Display(iGoodsType, "iGoodsType");
			_ds.Display(sGoodsName, "sGoodsName");
			_ds.Display(sNoticeTips, "sNoticeTips");
		}

	}
}
