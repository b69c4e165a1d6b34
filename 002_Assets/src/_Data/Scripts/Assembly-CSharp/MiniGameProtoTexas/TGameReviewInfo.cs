/*
 * Carries a per-player review record of a Texas hand as a Jce struct with sixteen fields. WriteTo
 * writes them under tags 0 to 15 in declaration order, ReadFrom reads the same tags back in the
 * same ascending order, and Display prints each one under its property name. ReadFrom treats every
 * tag as optional, so a message that is missing any field still decodes. A new field needs the
 * next free tag in all three methods at once. Reusing or shifting a tag would make existing
 * payloads decode into the wrong property.
 */
namespace MiniGameProtoTexas
{
	using Wup.Jce;
	using System.Collections.Generic;
	using System.Text;
	
	public sealed class TGameReviewInfo : JceStruct
	{
		/// <summary>
		/// String fields start as string.Empty rather than null and numeric fields start at 0. A
		/// fresh object that reads a message lacking those tags keeps these values.
		/// </summary>
		private string _strRoundTag = string.Empty;
		public string strRoundTag
		{
			get
			{
				return this._strRoundTag;
			}
			set
			{
				this._strRoundTag = value;
			}
		}

		private long _lUin = (long)0;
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

		private string _strFaceUrl = string.Empty;
		public string strFaceUrl
		{
			get
			{
				return this._strFaceUrl;
			}
			set
			{
				this._strFaceUrl = value;
			}
		}

		/// <summary>
		/// The list and TActionData properties have no initializer. They stay null until they are
		/// assigned or filled by ReadFrom.
		/// </summary>
		public List<int> vecHandCards{ get; set; }
		public TActionData perflopActionData{ get; set; }
		public TActionData flopActionData{ get; set; }
		public TActionData turnActionData{ get; set; }
		public TActionData riverActionData{ get; set; }
		private int _iSeatId = (int)0;
		public int iSeatId
		{
			get
			{
				return this._iSeatId;
			}
			set
			{
				this._iSeatId = value;
			}
		}

		private int _iDelarPosition = (int)0;
		public int iDelarPosition
		{
			get
			{
				return this._iDelarPosition;
			}
			set
			{
				this._iDelarPosition = value;
			}
		}

		private int _iSmallBlindSeat = (int)0;
		public int iSmallBlindSeat
		{
			get
			{
				return this._iSmallBlindSeat;
			}
			set
			{
				this._iSmallBlindSeat = value;
			}
		}

		private int _iBigBlindSeat = (int)0;
		public int iBigBlindSeat
		{
			get
			{
				return this._iBigBlindSeat;
			}
			set
			{
				this._iBigBlindSeat = value;
			}
		}

		private long _lScroe = (long)0;
		public long lScroe
		{
			get
			{
				return this._lScroe;
			}
			set
			{
				this._lScroe = value;
			}
		}

		public List<int> vecPublicCards{ get; set; }
		private int _iFoldRound = (int)0;
		public int iFoldRound
		{
			get
			{
				return this._iFoldRound;
			}
			set
			{
				this._iFoldRound = value;
			}
		}

		private int _iShowCardType = (int)0;
		public int iShowCardType
		{
			get
			{
				return this._iShowCardType;
			}
			set
			{
				this._iShowCardType = value;
			}
		}

		/// <summary>
		/// Tag numbers, not property names, identify each value on the wire. The order here matches
		/// ReadFrom and Display.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.strRoundTag, 0);
			_os.Write(this.lUin, 1);
			_os.Write(this.strFaceUrl, 2);
			_os.Write(this.vecHandCards, 3);
			_os.Write(this.perflopActionData, 4);
			_os.Write(this.flopActionData, 5);
			_os.Write(this.turnActionData, 6);
			_os.Write(this.riverActionData, 7);
			_os.Write(this.iSeatId, 8);
			_os.Write(this.iDelarPosition, 9);
			_os.Write(this.iSmallBlindSeat, 10);
			_os.Write(this.iBigBlindSeat, 11);
			_os.Write(this.lScroe, 12);
			_os.Write(this.vecPublicCards, 13);
			_os.Write(this.iFoldRound, 14);
			_os.Write(this.iShowCardType, 15);
		}
		/// <summary>
		/// Each Read passes in the current property value, and the stream returns it when an
		/// optional tag is absent. Reading into a reused object therefore keeps the old value of
		/// any field the message omits. The list and struct reads come back as object and are cast
		/// to their property types.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.strRoundTag =  _is.Read(this.strRoundTag, 0, false);
			this.lUin =  _is.Read(this.lUin, 1, false);
			this.strFaceUrl =  _is.Read(this.strFaceUrl, 2, false);
			this.vecHandCards = (List<int>)_is.Read(this.vecHandCards, 3, false);
			this.perflopActionData = (TActionData)_is.Read(this.perflopActionData, 4, false);
			this.flopActionData = (TActionData)_is.Read(this.flopActionData, 5, false);
			this.turnActionData = (TActionData)_is.Read(this.turnActionData, 6, false);
			this.riverActionData = (TActionData)_is.Read(this.riverActionData, 7, false);
			this.iSeatId =  _is.Read(this.iSeatId, 8, false);
			this.iDelarPosition =  _is.Read(this.iDelarPosition, 9, false);
			this.iSmallBlindSeat =  _is.Read(this.iSmallBlindSeat, 10, false);
			this.iBigBlindSeat =  _is.Read(this.iBigBlindSeat, 11, false);
			this.lScroe =  _is.Read(this.lScroe, 12, false);
			this.vecPublicCards = (List<int>)_is.Read(this.vecPublicCards, 13, false);
			this.iFoldRound =  _is.Read(this.iFoldRound, 14, false);
			this.iShowCardType =  _is.Read(this.iShowCardType, 15, false);
		}
		/// <summary>
		/// Prints the fields in tag order at nesting depth _level. The list and struct entries go
		/// through the generic overloads.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.strRoundTag, "strRoundTag");
			_ds.Display(this.lUin, "lUin");
			_ds.Display(this.strFaceUrl, "strFaceUrl");
			_ds.Display<int>(this.vecHandCards, "vecHandCards");
			_ds.Display<TActionData>(this.perflopActionData, "perflopActionData");
			_ds.Display<TActionData>(this.flopActionData, "flopActionData");
			_ds.Display<TActionData>(this.turnActionData, "turnActionData");
			_ds.Display<TActionData>(this.riverActionData, "riverActionData");
			_ds.Display(this.iSeatId, "iSeatId");
			_ds.Display(this.iDelarPosition, "iDelarPosition");
			_ds.Display(this.iSmallBlindSeat, "iSmallBlindSeat");
			_ds.Display(this.iBigBlindSeat, "iBigBlindSeat");
			_ds.Display(this.lScroe, "lScroe");
			_ds.Display<int>(this.vecPublicCards, "vecPublicCards");
			_ds.Display(this.iFoldRound, "iFoldRound");
			_ds.Display(this.iShowCardType, "iShowCardType");
		}
	}

}
