/*
 * Defines the mini-game client's message structs. Each one is a JceStruct that maps its fields to
 * numbered tags in the Jce binary format. WriteTo emits the fields in ascending tag order,
 * ReadFrom reads the same tags back into the properties, and Display appends each field with its
 * name to a StringBuilder at a given indent level. The tag number, not the property name or
 * declaration order, ties a value on the wire to a property, so WriteTo and ReadFrom must agree on
 * the number for every field. Some structs hold lists of other structs, such as TMsgBoardReplay
 * holding TMsgBoardData, which holds TBoardAction entries.
 */
namespace MiniGameClientProto
{
	using Wup.Jce;

	/// <summary>
	/// Carries eleven fields under tags 0 to 10. ReadFrom treats every one of them as optional, so
	/// data that omits any tag still reads, and the missing properties keep whatever they held
	/// before the call.
	/// </summary>
	public sealed class TGroupOpenGameInfo : JceStruct
	{
		/// <summary>
		/// The blinds here are int, while TInfoData stores its blinds as long, so copying a value
		/// from that struct into this one narrows it.
		/// </summary>
		private int _iSmallBlind;
		private int _iBigBlind;
		private bool _bGameOpen;
		private long _lOpenGameHost;
		/// <summary>
		/// Unlike the other strings in this struct, this one has no initializer. It is null on a
		/// new instance and stays null after ReadFrom if tag 10 is absent.
		/// </summary>
		private string _strFaceUrl;
		/// <summary>
		/// Strings that start as string.Empty give a new instance, or one read from data lacking
		/// the tag, an empty value rather than null.
		/// </summary>
		private string _sGameName = string.Empty;
		private int _iGameDurationTime;
		private int _iGameStartTime;
		private string _sTablePassword = string.Empty;
		private string _sBoardId = string.Empty;
		private string _strOpenGameNickName = string.Empty;
		public TGroupOpenGameInfo()
		{
		}
		public int iSmallBlind
		{
			get
			{
				return this._iSmallBlind;
			}
			set
			{
				this._iSmallBlind = value;
			}
		}
		public int iBigBlind
		{
			get
			{
				return this._iBigBlind;
			}
			set
			{
				this._iBigBlind = value;
			}
		}
		public bool bGameOpen
		{
			get
			{
				return this._bGameOpen;
			}
			set
			{
				this._bGameOpen = value;
			}
		}
		public string sGameName
		{
			get
			{
				return this._sGameName;
			}
			set
			{
				this._sGameName = value;
			}
		}
		public int iGameDurationTime
		{
			get
			{
				return this._iGameDurationTime;
			}
			set
			{
				this._iGameDurationTime = value;
			}
		}
		public int iGameStartTime
		{
			get
			{
				return this._iGameStartTime;
			}
			set
			{
				this._iGameStartTime = value;
			}
		}
		public long lOpenGameHost
		{
			get
			{
				return this._lOpenGameHost;
			}
			set
			{
				this._lOpenGameHost = value;
			}
		}
		public string sTablePassword
		{
			get
			{
				return this._sTablePassword;
			}
			set
			{
				this._sTablePassword = value;
			}
		}
		public string sBoardId
		{
			get
			{
				return this._sBoardId;
			}
			set
			{
				this._sBoardId = value;
			}
		}
		public string strOpenGameNickName
		{
			get
			{
				return this._strOpenGameNickName;
			}
			set
			{
				this._strOpenGameNickName = value;
			}
		}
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
		/// Writes tags 0 to 10 in order. Each number here must match the one ReadFrom uses for the
		/// same property, or the value ends up in a different field on the reading side.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iSmallBlind, 0);
			_os.Write(this.iBigBlind, 1);
			_os.Write(this.bGameOpen, 2);
			_os.Write(this.sGameName, 3);
			_os.Write(this.iGameDurationTime, 4);
			_os.Write(this.iGameStartTime, 5);
			_os.Write(this.lOpenGameHost, 6);
			_os.Write(this.sTablePassword, 7);
			_os.Write(this.sBoardId, 8);
			_os.Write(this.strOpenGameNickName, 9);
			_os.Write(this.strFaceUrl, 10);
		}
		/// <summary>
		/// Each Read passes the property's current value as the fallback and false as the required
		/// flag. For an absent tag the property therefore keeps its prior value, for example an
		/// empty sGameName on a new instance.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.iSmallBlind = _is.Read(this.iSmallBlind, 0, false);
			this.iBigBlind = _is.Read(this.iBigBlind, 1, false);
			this.bGameOpen = _is.Read(this.bGameOpen, 2, false);
			this.sGameName = _is.Read(this.sGameName, 3, false);
			this.iGameDurationTime = _is.Read(this.iGameDurationTime, 4, false);
			this.iGameStartTime = _is.Read(this.iGameStartTime, 5, false);
			this.lOpenGameHost = _is.Read(this.lOpenGameHost, 6, false);
			this.sTablePassword = _is.Read(this.sTablePassword, 7, false);
			this.sBoardId = _is.Read(this.sBoardId, 8, false);
			// The expression 3+6 is the constant 9, the same tag WriteTo uses for
			// strOpenGameNickName, so a written struct reads back into the right property.
			this.strOpenGameNickName = _is.Read(this.strOpenGameNickName, 3+6, false);
			this.strFaceUrl = _is.Read(this.strFaceUrl, 10 , false);
		}
		
		/// <summary>
		/// Wraps the builder and indent level in a JceDisplayer and appends each field under its
		/// property name, in the same order as the tags.
		/// </summary>
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _disp = new JceDisplayer(_os, _level);
			_disp.Display(this.iSmallBlind, "iSmallBlind");
			_disp.Display(this.iBigBlind, "iBigBlind");
			_disp.Display(this.bGameOpen, "bGameOpen");
			_disp.Display(this.sGameName, "sGameName");
			_disp.Display(this.iGameDurationTime, "iGameDurationTime");
			_disp.Display(this.iGameStartTime, "iGameStartTime");
			_disp.Display(this.lOpenGameHost, "lOpenGameHost");
			_disp.Display(this.sTablePassword, "sTablePassword");
			_disp.Display(this.sBoardId, "sBoardId");
			_disp.Display(this.strOpenGameNickName, "strOpenGameNickName");
			_disp.Display(this.strFaceUrl, "strFaceUrl");
		}
	}

	/// <summary>
	/// Holds eight fields under tags 0 to 7, all optional on read. Two of them are lists of other
	/// structs, members at tag 4 and applicants at tag 6, which sit on the wire between the scalar
	/// fields.
	/// </summary>
	public sealed class TGroupProfile : JceStruct
	{
		private int _iGroupID;
		private string _sGroupName = string.Empty;
		/// <summary>
		/// Creator id as a long at tag 2; lCreateTime at tag 3 is a separate long that this struct
		/// does not check against anything.
		/// </summary>
		private long _lCreater;
		private long _lCreateTime;
		private string _sGroupPic = string.Empty;
		private string _strGroupIntro = string.Empty;
		public TGroupProfile()
		{
		}
		public int iGroupID
		{
			get
			{
				return this._iGroupID;
			}
			set
			{
				this._iGroupID = value;
			}
		}
		public string sGroupName
		{
			get
			{
				return this._sGroupName;
			}
			set
			{
				this._sGroupName = value;
			}
		}
		public long lCreater
		{
			get
			{
				return this._lCreater;
			}
			set
			{
				this._lCreater = value;
			}
		}
		public long lCreateTime
		{
			get
			{
				return this._lCreateTime;
			}
			set
			{
				this._lCreateTime = value;
			}
		}
		/// <summary>
		/// Auto-property with no initializer, so it is null on a new instance until it is assigned
		/// or filled by ReadFrom.
		/// </summary>
		public System.Collections.Generic.List<TGroupMemberProfile> vMember { get; set; }
		public string sGroupPic
		{
			get
			{
				return this._sGroupPic;
			}
			set
			{
				this._sGroupPic = value;
			}
		}
		/// <summary>
		/// Like vMember, this starts as null. It is written at tag 6, between sGroupPic and
		/// strGroupIntro.
		/// </summary>
		public System.Collections.Generic.List<TGroupApplyMemberProfile> vecApplyList { get; set; }
		public string strGroupIntro
		{
			get
			{
				return this._strGroupIntro;
			}
			set
			{
				this._strGroupIntro = value;
			}
		}
		/// <summary>
		/// Tag order runs 0 to 7, matching ReadFrom, with the two list fields at 4 and 6.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iGroupID, 0);
			_os.Write(this.sGroupName, 1);
			_os.Write(this.lCreater, 2);
			_os.Write(this.lCreateTime, 3);
			_os.Write(this.vMember, 4);
			_os.Write(this.sGroupPic, 5);
			_os.Write(this.vecApplyList, 6);
			_os.Write(this.strGroupIntro, 7);
		}
		/// <summary>
		/// All eight reads pass false as the required flag. Each list read uses the generic Read
		/// overload with the current list, possibly null, as the fallback, and casts the result
		/// back to the concrete List type.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.iGroupID = _is.Read(this.iGroupID, 0, false);
			this.sGroupName = _is.Read(this.sGroupName, 1, false);
			this.lCreater = _is.Read(this.lCreater, 2, false);
			this.lCreateTime = _is.Read(this.lCreateTime, 3, false);
			this.vMember = (System.Collections.Generic.List<TGroupMemberProfile>)_is.Read<System.Collections.Generic.List<TGroupMemberProfile>>(this.vMember, 4, false);
			this.sGroupPic = _is.Read(this.sGroupPic, 5, false);
			this.vecApplyList = (System.Collections.Generic.List<TGroupApplyMemberProfile>)_is.Read<System.Collections.Generic.List<TGroupApplyMemberProfile>>(this.vecApplyList, 6, false);
			this.strGroupIntro = _is.Read(this.strGroupIntro, 7, false);
		}
		
		/// <summary>
		/// The list fields go through the element-typed Display&lt;T&gt; overload; the scalars use
		/// the plain overload.
		/// </summary>
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _disp = new JceDisplayer(_os, _level);
			_disp.Display(this.iGroupID, "iGroupID");
			_disp.Display(this.sGroupName, "sGroupName");
			_disp.Display(this.lCreater, "lCreater");
			_disp.Display(this.lCreateTime, "lCreateTime");
			_disp.Display<MiniGameClientProto.TGroupMemberProfile>(this.vMember, "vMember");
			_disp.Display(this.sGroupPic, "sGroupPic");
			_disp.Display<MiniGameClientProto.TGroupApplyMemberProfile>(this.vecApplyList, "vecApplyList");
			_disp.Display(this.strGroupIntro, "strGroupIntro");
		}
	}

	/// <summary>
	/// Thirteen fields under tags 0 to 12. ReadFrom requires tags 0 to 4 and treats 5 to 12 as
	/// optional, so data carrying only the first five fields still reads, and the rest keep their
	/// current values.
	/// </summary>
	public sealed class TInfoData : JceStruct
	{
		private int _iTime;
		private int _iMoney;
		private string _sRoomInfo = string.Empty;
		private string _sFileName = string.Empty;
		private int _iZoneId;
		private bool _bOmaha;
		private int _eCardType;
		/// <summary>
		/// The blinds are long here but int in TGroupOpenGameInfo, so moving values between the two
		/// structs needs a range check.
		/// </summary>
		private long _lSmallBlind;
		private long _lBigBlind;
		/// <summary>
		/// Backs the strMaxFace property. The field and property names differ, but both refer to
		/// the string written at tag 11.
		/// </summary>
		private string _strMaxWinFace = string.Empty;
		private long _lMaxWinMoney;
		public TInfoData()
		{
		}
		public int iTime
		{
			get
			{
				return this._iTime;
			}
			set
			{
				this._iTime = value;
			}
		}
		/// <summary>
		/// List of ints at tag 1, required on read, and null on a new instance until assigned or
		/// read.
		/// </summary>
		public System.Collections.Generic.List<int> vecHandCard { get; set; }
		public int iMoney
		{
			get
			{
				return this._iMoney;
			}
			set
			{
				this._iMoney = value;
			}
		}
		public string sRoomInfo
		{
			get
			{
				return this._sRoomInfo;
			}
			set
			{
				this._sRoomInfo = value;
			}
		}
		public string sFileName
		{
			get
			{
				return this._sFileName;
			}
			set
			{
				this._sFileName = value;
			}
		}
		public int iZoneId
		{
			get
			{
				return this._iZoneId;
			}
			set
			{
				this._iZoneId = value;
			}
		}
		public bool bOmaha
		{
			get
			{
				return this._bOmaha;
			}
			set
			{
				this._bOmaha = value;
			}
		}
		public int eCardType
		{
			get
			{
				return this._eCardType;
			}
			set
			{
				this._eCardType = value;
			}
		}
		/// <summary>
		/// List of strings at tag 8. It is optional on read, so it can still be null after ReadFrom
		/// when the tag is absent and nothing was assigned beforehand.
		/// </summary>
		public System.Collections.Generic.List<string> vecFaceUrl { get; set; }
		public long lSmallBlind
		{
			get
			{
				return this._lSmallBlind;
			}
			set
			{
				this._lSmallBlind = value;
			}
		}
		public long lBigBlind
		{
			get
			{
				return this._lBigBlind;
			}
			set
			{
				this._lBigBlind = value;
			}
		}
		public string strMaxFace
		{
			get
			{
				return this._strMaxWinFace;
			}
			set
			{
				this._strMaxWinFace = value;
			}
		}
		public long lMaxWinMoney
		{
			get
			{
				return this._lMaxWinMoney;
			}
			set
			{
				this._lMaxWinMoney = value;
			}
		}
		/// <summary>
		/// Writes all thirteen tags in order. A new field needs a tag not already used here, 13 or
		/// above, and a matching Read in ReadFrom.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iTime, 0);
			_os.Write(this.vecHandCard, 1);
			_os.Write(this.iMoney, 2);
			_os.Write(this.sRoomInfo, 3);
			_os.Write(this.sFileName, 4);
			_os.Write(this.iZoneId, 5);
			_os.Write(this.bOmaha, 6);
			_os.Write(this.eCardType, 7);
			_os.Write(this.vecFaceUrl, 8);
			_os.Write(this.lSmallBlind, 9);
			_os.Write(this.lBigBlind, 10);
			_os.Write(this.strMaxFace, 11);
			_os.Write(this.lMaxWinMoney, 12);
		}
		/// <summary>
		/// The true flag on tags 0 to 4 marks those fields as required, so the reader treats a
		/// missing one as an error. The false flag on tags 5 to 12 lets them fall back to the value
		/// passed in.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.iTime = _is.Read(this.iTime, 0, true);
			this.vecHandCard = (System.Collections.Generic.List<int>)_is.Read<System.Collections.Generic.List<int>>(this.vecHandCard, 1, true);
			this.iMoney = _is.Read(this.iMoney, 2, true);
			this.sRoomInfo = _is.Read(this.sRoomInfo, 3, true);
			this.sFileName = _is.Read(this.sFileName, 4, true);
			this.iZoneId = _is.Read(this.iZoneId, 5, false);
			this.bOmaha = _is.Read(this.bOmaha, 6, false);
			this.eCardType = _is.Read(this.eCardType, 7, false);
			this.vecFaceUrl = (System.Collections.Generic.List<string>)_is.Read<System.Collections.Generic.List<string>>(this.vecFaceUrl, 8, false);
			this.lSmallBlind = _is.Read(this.lSmallBlind, 9, false);
			this.lBigBlind = _is.Read(this.lBigBlind, 10, false);
			this.strMaxFace = _is.Read(this.strMaxFace, 11, false);
			this.lMaxWinMoney = _is.Read(this.lMaxWinMoney, 12, false);
		}
		
		/// <summary>
		/// Appends the fields in tag order; the two lists use the generic overload typed by their
		/// element type.
		/// </summary>
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _disp = new JceDisplayer(_os, _level);
			_disp.Display(this.iTime, "iTime");
			_disp.Display<int>(this.vecHandCard, "vecHandCard");
			_disp.Display(this.iMoney, "iMoney");
			_disp.Display(this.sRoomInfo, "sRoomInfo");
			_disp.Display(this.sFileName, "sFileName");
			_disp.Display(this.iZoneId, "iZoneId");
			_disp.Display(this.bOmaha, "bOmaha");
			_disp.Display(this.eCardType, "eCardType");
			_disp.Display<string>(this.vecFaceUrl, "vecFaceUrl");
			_disp.Display(this.lSmallBlind, "lSmallBlind");
			_disp.Display(this.lBigBlind, "lBigBlind");
			_disp.Display(this.strMaxFace, "strMaxFace");
			_disp.Display(this.lMaxWinMoney, "lMaxWinMoney");
		}
	}

	/// <summary>
	/// Two fields, a short nReasonID at tag 0 and an int iUin at tag 1. ReadFrom requires both.
	/// </summary>
	public sealed class TKickedReason : JceStruct
	{
		/// <summary>
		/// Reason code stored as a short; nothing in this struct limits which values are accepted.
		/// </summary>
		private short _nReasonID;
		private int _iUin;
		public TKickedReason()
		{
		}
		public short nReasonID
		{
			get
			{
				return this._nReasonID;
			}
			set
			{
				this._nReasonID = value;
			}
		}
		public int iUin
		{
			get
			{
				return this._iUin;
			}
			set
			{
				this._iUin = value;
			}
		}
		/// <summary>
		/// Writes the reason at tag 0 and iUin at tag 1, the same tags ReadFrom expects.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.nReasonID, 0);
			_os.Write(this.iUin, 1);
		}
		/// <summary>
		/// Both reads are required, so data missing either tag does not produce a half-filled
		/// struct.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.nReasonID = _is.Read(this.nReasonID, 0, true);
			this.iUin = _is.Read(this.iUin, 1, true);
		}
		
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _disp = new JceDisplayer(_os, _level);
			_disp.Display(this.nReasonID, "nReasonID");
			_disp.Display(this.iUin, "iUin");
		}
	}

	/// <summary>
	/// Pairs a byte list at tag 0 with a string at tag 1. ReadFrom requires both.
	/// </summary>
	public sealed class TLoginSignInfo : JceStruct
	{
		private string _sAuthDataEx = string.Empty;
		public TLoginSignInfo()
		{
		}
		/// <summary>
		/// Raw bytes kept as a List&lt;byte&gt;. It is null on a new instance until it is set or
		/// read.
		/// </summary>
		public System.Collections.Generic.List<byte> vecSigInfo { get; set; }
		public string sAuthDataEx
		{
			get
			{
				return this._sAuthDataEx;
			}
			set
			{
				this._sAuthDataEx = value;
			}
		}
		/// <summary>
		/// The byte list goes first at tag 0, then sAuthDataEx at tag 1.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.vecSigInfo, 0);
			_os.Write(this.sAuthDataEx, 1);
		}
		/// <summary>
		/// Both tags are required here, unlike the optional fields of the group structs above.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.vecSigInfo = (System.Collections.Generic.List<byte>)_is.Read<System.Collections.Generic.List<byte>>(this.vecSigInfo, 0, true);
			this.sAuthDataEx = _is.Read(this.sAuthDataEx, 1, true);
		}
		
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _disp = new JceDisplayer(_os, _level);
			_disp.Display<byte>(this.vecSigInfo, "vecSigInfo");
			_disp.Display(this.sAuthDataEx, "sAuthDataEx");
		}
	}

	/// <summary>
	/// Three required fields: a short svcType at tag 0 and two byte lists at tags 1 and 2.
	/// </summary>
	public sealed class TMSFLoginInfo : JceStruct
	{
		private short _svcType;
		public TMSFLoginInfo()
		{
		}
		public short svcType
		{
			get
			{
				return this._svcType;
			}
			set
			{
				this._svcType = value;
			}
		}
		/// <summary>
		/// sign and encData are opaque byte lists. This struct only carries them and does not
		/// inspect their contents.
		/// </summary>
		public System.Collections.Generic.List<byte> sign { get; set; }
		public System.Collections.Generic.List<byte> encData { get; set; }
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.svcType, 0);
			_os.Write(this.sign, 1);
			_os.Write(this.encData, 2);
		}
		/// <summary>
		/// All three reads are required. The byte lists come back through the generic list overload
		/// with the current list as the fallback.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.svcType = _is.Read(this.svcType, 0, true);
			this.sign = (System.Collections.Generic.List<byte>)_is.Read<System.Collections.Generic.List<byte>>(this.sign, 1, true);
			this.encData = (System.Collections.Generic.List<byte>)_is.Read<System.Collections.Generic.List<byte>>(this.encData, 2, true);
		}
		
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _disp = new JceDisplayer(_os, _level);
			_disp.Display(this.svcType, "svcType");
			_disp.Display<byte>(this.sign, "sign");
			_disp.Display<byte>(this.encData, "encData");
		}
	}

	/// <summary>
	/// Two required ints, iMTTGroupID at tag 0 and iMTTID at tag 1.
	/// </summary>
	public sealed class TMTTSitDownReqInfo : JceStruct
	{
		private int _iMTTGroupID;
		private int _iMTTID;
		public TMTTSitDownReqInfo()
		{
		}
		public int iMTTGroupID
		{
			get
			{
				return this._iMTTGroupID;
			}
			set
			{
				this._iMTTGroupID = value;
			}
		}
		public int iMTTID
		{
			get
			{
				return this._iMTTID;
			}
			set
			{
				this._iMTTID = value;
			}
		}
		/// <summary>
		/// Group id goes before the MTT id; ReadFrom reads them from the same tags in the same
		/// order.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iMTTGroupID, 0);
			_os.Write(this.iMTTID, 1);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			this.iMTTGroupID = _is.Read(this.iMTTGroupID, 0, true);
			this.iMTTID = _is.Read(this.iMTTID, 1, true);
		}
		
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _disp = new JceDisplayer(_os, _level);
			_disp.Display(this.iMTTGroupID, "iMTTGroupID");
			_disp.Display(this.iMTTID, "iMTTID");
		}
	}

	/// <summary>
	/// Seven fields under tags 0 to 6, all optional on read, so a reader accepts data carrying any
	/// subset of them.
	/// </summary>
	public sealed class TMessageConfig : JceStruct
	{
		private string _sTitle = string.Empty;
		/// <summary>
		/// sTime is a string at tag 2, separate from the long lMessageTime at tag 6; the struct
		/// does not keep the two in step.
		/// </summary>
		private string _sTime = string.Empty;
		private string _sImgUrl = string.Empty;
		private string _sContent = string.Empty;
		private string _sJumUrl = string.Empty;
		private long _lMessageTime;
		public TMessageConfig()
		{
		}
		/// <summary>
		/// Int auto-property at tag 0 with no backing field; it starts at 0 and keeps that value
		/// when tag 0 is absent on read.
		/// </summary>
		public int eConfiType { get; set; }
		public string sTitle
		{
			get
			{
				return this._sTitle;
			}
			set
			{
				this._sTitle = value;
			}
		}
		public string sTime
		{
			get
			{
				return this._sTime;
			}
			set
			{
				this._sTime = value;
			}
		}
		public string sImgUrl
		{
			get
			{
				return this._sImgUrl;
			}
			set
			{
				this._sImgUrl = value;
			}
		}
		public string sContent
		{
			get
			{
				return this._sContent;
			}
			set
			{
				this._sContent = value;
			}
		}
		public string sJumUrl
		{
			get
			{
				return this._sJumUrl;
			}
			set
			{
				this._sJumUrl = value;
			}
		}
		public long lMessageTime
		{
			get
			{
				return this._lMessageTime;
			}
			set
			{
				this._lMessageTime = value;
			}
		}
		/// <summary>
		/// Writes tags 0 to 6, with eConfiType first and lMessageTime last.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.eConfiType, 0);
			_os.Write(this.sTitle, 1);
			_os.Write(this.sTime, 2);
			_os.Write(this.sImgUrl, 3);
			_os.Write(this.sContent, 4);
			_os.Write(this.sJumUrl, 5);
			_os.Write(this.lMessageTime, 6);
		}
		/// <summary>
		/// Every read passes false, so each property falls back to its current value, empty for the
		/// strings and 0 for the numbers on a new instance.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.eConfiType = _is.Read(this.eConfiType, 0, false);
			this.sTitle = _is.Read(this.sTitle, 1, false);
			this.sTime = _is.Read(this.sTime, 2, false);
			this.sImgUrl = _is.Read(this.sImgUrl, 3, false);
			this.sContent = _is.Read(this.sContent, 4, false);
			this.sJumUrl = _is.Read(this.sJumUrl, 5, false);
			this.lMessageTime = _is.Read(this.lMessageTime, 6, false);
		}
		
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _disp = new JceDisplayer(_os, _level);
			_disp.Display(this.eConfiType, "eConfiType");
			_disp.Display(this.sTitle, "sTitle");
			_disp.Display(this.sTime, "sTime");
			_disp.Display(this.sImgUrl, "sImgUrl");
			_disp.Display(this.sContent, "sContent");
			_disp.Display(this.sJumUrl, "sJumUrl");
			_disp.Display(this.lMessageTime, "lMessageTime");
		}
	}

	/// <summary>
	/// Ten fields under tags 0 to 9, all optional on read. The ints and strings alternate on the
	/// wire in the order they are declared.
	/// </summary>
	public sealed class TMobilePhoneInfo : JceStruct
	{
		private int _iOSType;
		private string _sOSVersion = string.Empty;
		private string _sPhoneModel = string.Empty;
		private string _sTeleComOper = string.Empty;
		private int _iNetworkType;
		/// <summary>
		/// Height and width are separate ints at tags 5 and 6; the struct does not check them
		/// against each other or against iScreenDensity.
		/// </summary>
		private int _iScreenHight;
		private int _iScreenWidth;
		private int _iScreenDensity;
		private string _sChannel1 = string.Empty;
		private string _sChannel2 = string.Empty;
		public TMobilePhoneInfo()
		{
		}
		public int iOSType
		{
			get
			{
				return this._iOSType;
			}
			set
			{
				this._iOSType = value;
			}
		}
		public string sOSVersion
		{
			get
			{
				return this._sOSVersion;
			}
			set
			{
				this._sOSVersion = value;
			}
		}
		public string sPhoneModel
		{
			get
			{
				return this._sPhoneModel;
			}
			set
			{
				this._sPhoneModel = value;
			}
		}
		public string sTeleComOper
		{
			get
			{
				return this._sTeleComOper;
			}
			set
			{
				this._sTeleComOper = value;
			}
		}
		public int iNetworkType
		{
			get
			{
				return this._iNetworkType;
			}
			set
			{
				this._iNetworkType = value;
			}
		}
		public int iScreenHight
		{
			get
			{
				return this._iScreenHight;
			}
			set
			{
				this._iScreenHight = value;
			}
		}
		public int iScreenWidth
		{
			get
			{
				return this._iScreenWidth;
			}
			set
			{
				this._iScreenWidth = value;
			}
		}
		public int iScreenDensity
		{
			get
			{
				return this._iScreenDensity;
			}
			set
			{
				this._iScreenDensity = value;
			}
		}
		public string sChannel1
		{
			get
			{
				return this._sChannel1;
			}
			set
			{
				this._sChannel1 = value;
			}
		}
		public string sChannel2
		{
			get
			{
				return this._sChannel2;
			}
			set
			{
				this._sChannel2 = value;
			}
		}
		/// <summary>
		/// Writes tags 0 to 9 in declaration order. A new field needs tag 10 or above and a
		/// matching Read.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iOSType, 0);
			_os.Write(this.sOSVersion, 1);
			_os.Write(this.sPhoneModel, 2);
			_os.Write(this.sTeleComOper, 3);
			_os.Write(this.iNetworkType, 4);
			_os.Write(this.iScreenHight, 5);
			_os.Write(this.iScreenWidth, 6);
			_os.Write(this.iScreenDensity, 7);
			_os.Write(this.sChannel1, 8);
			_os.Write(this.sChannel2, 9);
		}
		/// <summary>
		/// Each read passes false as the required flag, so a missing tag leaves the property as it
		/// was, for example an empty sChannel2 on a new instance.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.iOSType = _is.Read(this.iOSType, 0, false);
			this.sOSVersion = _is.Read(this.sOSVersion, 1, false);
			this.sPhoneModel = _is.Read(this.sPhoneModel, 2, false);
			this.sTeleComOper = _is.Read(this.sTeleComOper, 3, false);
			this.iNetworkType = _is.Read(this.iNetworkType, 4, false);
			this.iScreenHight = _is.Read(this.iScreenHight, 5, false);
			this.iScreenWidth = _is.Read(this.iScreenWidth, 6, false);
			this.iScreenDensity = _is.Read(this.iScreenDensity, 7, false);
			this.sChannel1 = _is.Read(this.sChannel1, 8, false);
			this.sChannel2 = _is.Read(this.sChannel2, 9, false);
		}
		
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _disp = new JceDisplayer(_os, _level);
			_disp.Display(this.iOSType, "iOSType");
			_disp.Display(this.sOSVersion, "sOSVersion");
			_disp.Display(this.sPhoneModel, "sPhoneModel");
			_disp.Display(this.sTeleComOper, "sTeleComOper");
			_disp.Display(this.iNetworkType, "iNetworkType");
			_disp.Display(this.iScreenHight, "iScreenHight");
			_disp.Display(this.iScreenWidth, "iScreenWidth");
			_disp.Display(this.iScreenDensity, "iScreenDensity");
			_disp.Display(this.sChannel1, "sChannel1");
			_disp.Display(this.sChannel2, "sChannel2");
		}
	}

	/// <summary>
	/// Four required fields: byte lists at tags 0 and 1, a long gameStartTime at tag 2, and a list
	/// of TBoardAction structs at tag 3.
	/// </summary>
	public sealed class TMsgBoardData : JceStruct
	{
		private long _gameStartTime;
		public TMsgBoardData()
		{
		}
		/// <summary>
		/// viewInfo and gameStart are opaque byte lists that start null; this struct does not parse
		/// them.
		/// </summary>
		public System.Collections.Generic.List<byte> viewInfo { get; set; }
		public System.Collections.Generic.List<byte> gameStart { get; set; }
		public long gameStartTime
		{
			get
			{
				return this._gameStartTime;
			}
			set
			{
				this._gameStartTime = value;
			}
		}
		public System.Collections.Generic.List<TBoardAction> playerActions { get; set; }
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.viewInfo, 0);
			_os.Write(this.gameStart, 1);
			_os.Write(this.gameStartTime, 2);
			_os.Write(this.playerActions, 3);
		}
		/// <summary>
		/// All four reads are required, so a TMsgBoardData inside a replay must carry every tag for
		/// the replay to read.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.viewInfo = (System.Collections.Generic.List<byte>)_is.Read<System.Collections.Generic.List<byte>>(this.viewInfo, 0, true);
			this.gameStart = (System.Collections.Generic.List<byte>)_is.Read<System.Collections.Generic.List<byte>>(this.gameStart, 1, true);
			this.gameStartTime = _is.Read(this.gameStartTime, 2, true);
			this.playerActions = (System.Collections.Generic.List<TBoardAction>)_is.Read<System.Collections.Generic.List<TBoardAction>>(this.playerActions, 3, true);
		}
		
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _disp = new JceDisplayer(_os, _level);
			_disp.Display<byte>(this.viewInfo, "viewInfo");
			_disp.Display<byte>(this.gameStart, "gameStart");
			_disp.Display(this.gameStartTime, "gameStartTime");
			_disp.Display<MiniGameClientProto.TBoardAction>(this.playerActions, "playerActions");
		}
	}

	/// <summary>
	/// Holds one required list of TMsgBoardData at tag 0. A replay therefore nests several boards,
	/// each with its own action list.
	/// </summary>
	public sealed class TMsgBoardReplay : JceStruct
	{
		public TMsgBoardReplay()
		{
		}
		public System.Collections.Generic.List<TMsgBoardData> boardDatas { get; set; }
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.boardDatas, 0);
		}
		/// <summary>
		/// The required flag means a replay without tag 0 is rejected rather than read as empty.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.boardDatas = (System.Collections.Generic.List<TMsgBoardData>)_is.Read<System.Collections.Generic.List<TMsgBoardData>>(this.boardDatas, 0, true);
		}
		
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _disp = new JceDisplayer(_os, _level);
			_disp.Display<MiniGameClientProto.TMsgBoardData>(this.boardDatas, "boardDatas");
		}
	}

	/// <summary>
	/// Tags 0 and 1 are required on read, while 2 and 3 are optional. Data carrying only nAction
	/// and strMsg still reads, leaving strPicUrl and strTitle as they were, which is empty on a new
	/// instance.
	/// </summary>
	public sealed class TMsgGiftNotice : JceStruct
	{
		private short _nAction;
		private string _strMsg = string.Empty;
		private string _strPicUrl = string.Empty;
		private string _strTitle = string.Empty;
		public TMsgGiftNotice()
		{
		}
		public short nAction
		{
			get
			{
				return this._nAction;
			}
			set
			{
				this._nAction = value;
			}
		}
		public string strMsg
		{
			get
			{
				return this._strMsg;
			}
			set
			{
				this._strMsg = value;
			}
		}
		public string strPicUrl
		{
			get
			{
				return this._strPicUrl;
			}
			set
			{
				this._strPicUrl = value;
			}
		}
		public string strTitle
		{
			get
			{
				return this._strTitle;
			}
			set
			{
				this._strTitle = value;
			}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.nAction, 0);
			_os.Write(this.strMsg, 1);
			_os.Write(this.strPicUrl, 2);
			_os.Write(this.strTitle, 3);
		}
		/// <summary>
		/// The required and optional split is per tag: true for nAction and strMsg, false for the
		/// picture URL and title.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.nAction = _is.Read(this.nAction, 0, true);
			this.strMsg = _is.Read(this.strMsg, 1, true);
			this.strPicUrl = _is.Read(this.strPicUrl, 2, false);
			this.strTitle = _is.Read(this.strTitle, 3, false);
		}
		
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _disp = new JceDisplayer(_os, _level);
			_disp.Display(this.nAction, "nAction");
			_disp.Display(this.strMsg, "strMsg");
			_disp.Display(this.strPicUrl, "strPicUrl");
			_disp.Display(this.strTitle, "strTitle");
		}
	}

	/// <summary>
	/// Two required shorts: nMsgID at tag 0 and nMsgType at tag 1.
	/// </summary>
	public sealed class TMsgHead : JceStruct
	{
		private short _nMsgID;
		private short _nMsgType;
		public TMsgHead()
		{
		}
		public short nMsgID
		{
			get
			{
				return this._nMsgID;
			}
			set
			{
				this._nMsgID = value;
			}
		}
		public short nMsgType
		{
			get
			{
				return this._nMsgType;
			}
			set
			{
				this._nMsgType = value;
			}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.nMsgID, 0);
			_os.Write(this.nMsgType, 1);
		}
		/// <summary>
		/// Both reads are required, so data lacking either short is treated as an error rather than
		/// read with defaults.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.nMsgID = _is.Read(this.nMsgID, 0, true);
			this.nMsgType = _is.Read(this.nMsgType, 1, true);
		}
		
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _disp = new JceDisplayer(_os, _level);
			_disp.Display(this.nMsgID, "nMsgID");
			_disp.Display(this.nMsgType, "nMsgType");
		}
	}

	/// <summary>
	/// Three required fields: a short id at tag 0 and two longs at tags 1 and 2.
	/// </summary>
	public sealed class TMsgNotifyAddCoinChg : JceStruct
	{
		private short _shAddCoinChgID;
		/// <summary>
		/// The change amount and the balance are independent longs; this struct does not check that
		/// the balance reflects the change.
		/// </summary>
		private long _lChgCoin;
		private long _lBallance;
		public TMsgNotifyAddCoinChg()
		{
		}
		public short shAddCoinChgID
		{
			get
			{
				return this._shAddCoinChgID;
			}
			set
			{
				this._shAddCoinChgID = value;
			}
		}
		public long lChgCoin
		{
			get
			{
				return this._lChgCoin;
			}
			set
			{
				this._lChgCoin = value;
			}
		}
		public long lBallance
		{
			get
			{
				return this._lBallance;
			}
			set
			{
				this._lBallance = value;
			}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.shAddCoinChgID, 0);
			_os.Write(this.lChgCoin, 1);
			_os.Write(this.lBallance, 2);
		}
		/// <summary>
		/// All three reads pass true, so a notice missing any of the tags does not read.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.shAddCoinChgID = _is.Read(this.shAddCoinChgID, 0, true);
			this.lChgCoin = _is.Read(this.lChgCoin, 1, true);
			this.lBallance = _is.Read(this.lBallance, 2, true);
		}
		
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _disp = new JceDisplayer(_os, _level);
			_disp.Display(this.shAddCoinChgID, "shAddCoinChgID");
			_disp.Display(this.lChgCoin, "lChgCoin");
			_disp.Display(this.lBallance, "lBallance");
		}
	}

	/// <summary>
	/// Wraps one required list of TAdditionalScoreChgInfo structs at tag 0.
	/// </summary>
	public sealed class TMsgNotifyAdditonalScoreChg : JceStruct
	{
		public TMsgNotifyAdditonalScoreChg()
		{
		}
		public System.Collections.Generic.List<TAdditionalScoreChgInfo> vecAdditonScoreChgInfo { get; set; }
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.vecAdditonScoreChgInfo, 0);
		}
		/// <summary>
		/// The list is required, so data without tag 0 is rejected; an empty list on the wire is
		/// still accepted as a present tag.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.vecAdditonScoreChgInfo = (System.Collections.Generic.List<TAdditionalScoreChgInfo>)_is.Read<System.Collections.Generic.List<TAdditionalScoreChgInfo>>(this.vecAdditonScoreChgInfo, 0, true);
		}
		
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _disp = new JceDisplayer(_os, _level);
			_disp.Display<MiniGameClientProto.TAdditionalScoreChgInfo>(this.vecAdditonScoreChgInfo, "vecAdditonScoreChgInfo");
		}
	}

	/// <summary>
	/// Three required byte lists at tags 0 to 2, all null on a new instance until assigned or read.
	/// </summary>
	public sealed class TMsgNotifyVerifyCode : JceStruct
	{
		public TMsgNotifyVerifyCode()
		{
		}
		public System.Collections.Generic.List<byte> vecSid { get; set; }
		public System.Collections.Generic.List<byte> vecPicFormat { get; set; }
		public System.Collections.Generic.List<byte> vecVerifyImage { get; set; }
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.vecSid, 0);
			_os.Write(this.vecPicFormat, 1);
			_os.Write(this.vecVerifyImage, 2);
		}
		/// <summary>
		/// Each list is read with the generic overload and the required flag set, in the same 0, 1,
		/// 2 order that WriteTo uses.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.vecSid = (System.Collections.Generic.List<byte>)_is.Read<System.Collections.Generic.List<byte>>(this.vecSid, 0, true);
			this.vecPicFormat = (System.Collections.Generic.List<byte>)_is.Read<System.Collections.Generic.List<byte>>(this.vecPicFormat, 1, true);
			this.vecVerifyImage = (System.Collections.Generic.List<byte>)_is.Read<System.Collections.Generic.List<byte>>(this.vecVerifyImage, 2, true);
		}
		
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _disp = new JceDisplayer(_os, _level);
			_disp.Display<byte>(this.vecSid, "vecSid");
			_disp.Display<byte>(this.vecPicFormat, "vecPicFormat");
			_disp.Display<byte>(this.vecVerifyImage, "vecVerifyImage");
		}
	}
}
