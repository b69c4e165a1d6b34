/*
 * Defines message structures that are exchanged in the Jce tagged binary encoding between the
 * mini-game client and its server. Each class derives from JceStruct and follows the same
 * contract. WriteTo emits every field under a fixed numeric tag, ReadFrom pulls the same tags back
 * and overwrites the properties, and Display appends each field with its name through
 * JceDisplayer. Some structs nest others: TMsgTableInfo carries TMsgTablePlayerInfo entries,
 * TNotifyMsgPartyWinLossRank carries TPartyWinLossRankInfo entries, and TPackage wraps TMsgHead
 * headers together with raw byte payloads. The two sides must agree on the tag numbers, not on the
 * field names or their declaration order.
 */
namespace MiniGameClientProto
{
	using System.Text;
	using System.Collections.Generic;
	using Wup.Jce;
	
	/// <summary>
	/// TMsgResponseUnLockTable
	/// </summary>
	public sealed class TMsgResponseUnLockTable : JceStruct
	{
		/// <summary>
		/// 请求返回ID，返回0表示成功处理
		/// </summary>
		private short _nResultID = 0;
		
		/// <summary>
		/// 解除锁定原因，nResultID部位0时，此值代表失败原因
		/// </summary>
		private string _strReason  = string.Empty;
		
		/// <summary>
		/// A new instance holds the field initializers, zero and string.Empty, until ReadFrom or
		/// the setters replace them.
		/// </summary>
		public TMsgResponseUnLockTable()
		{
		}

		public short nResultID
		{
			get
			{
				return _nResultID;
			}
			set
			{
				_nResultID = value;
			}
		}

		public string strReason
		{
			get
			{
				return _strReason;
			}
			set
			{
				_strReason = value;
			}
		}
		
		/// <summary>
		/// Tag 0 carries the result code and tag 1 the reason. The peer locates values by these
		/// tags, so renumbering either one breaks decoding on the other side even if the property
		/// names stay the same.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(nResultID, 0);
			_os.Write(strReason, 1);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			// Both tags are read with the required flag set to true, so a message that lacks
			// either the result code or the reason fails to decode instead of keeping the
			// defaults. The current property value is passed in as the template and fallback for
			// the read.
			nResultID = (short)_is.Read(nResultID, 0, true);
			strReason = _is.Read(strReason, 1, true);
		}
		/// <summary>
		/// Creates a JceDisplayer over the caller's StringBuilder at the given nesting level and
		/// appends each field under its label. The label strings only affect the text output, not
		/// the encoding.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(nResultID, "nResultID");
			_ds.Display(strReason, "strReason");
		}
	}
}

namespace MiniGameClientProto
{
	using System.Text;
	using System.Collections.Generic;
	using Wup.Jce;
	
	/// <summary>
	/// TMsgResponseUserProfileModify
	/// </summary>
	public sealed class TMsgResponseUserProfileModify : JceStruct
	{
		/// <summary>
		/// This is the only field of this response, and WriteTo and ReadFrom carry it at tag 0.
		/// </summary>
		private int _iUserProfileModifyRspType = 0;
		
		public TMsgResponseUserProfileModify()
		{
		}

		public int iUserProfileModifyRspType
		{
			get
			{
				return _iUserProfileModifyRspType;
			}
			set
			{
				_iUserProfileModifyRspType = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(iUserProfileModifyRspType, 0);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			// The read is optional, so a response without tag 0 keeps the current value, which is
			// 0 on a fresh instance. A decoded zero can therefore mean either an explicit zero
			// from the sender or an absent field.
			iUserProfileModifyRspType = (int)_is.Read(iUserProfileModifyRspType, 0, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iUserProfileModifyRspType, "iUserProfileModifyRspType");
		}
	}
}

namespace MiniGameClientProto
{
	using System.Text;
	using System.Collections.Generic;
	using Wup.Jce;
	
	/// <summary>
	/// TMsgResponseWXVoice
	/// </summary>
	public sealed class TMsgResponseWXVoice : JceStruct
	{
		/// <summary>
		/// Both strings start as string.Empty, so a freshly built instance hands non-null strings
		/// to Write unless a caller assigns null through a setter.
		/// </summary>
		private string _strSessionId  = string.Empty;
		private string _strWXVoiceCode  = string.Empty;
		
		public TMsgResponseWXVoice()
		{
		}

		public string strSessionId
		{
			get
			{
				return _strSessionId;
			}
			set
			{
				_strSessionId = value;
			}
		}

		public string strWXVoiceCode
		{
			get
			{
				return _strWXVoiceCode;
			}
			set
			{
				_strWXVoiceCode = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(strSessionId, 0);
			_os.Write(strWXVoiceCode, 1);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			// Both tags are optional. For example, a message carrying only tag 0 sets strSessionId
			// and leaves strWXVoiceCode at whatever it held before, which is string.Empty on a new
			// object. If an instance is reused across reads, a code from an earlier message can
			// therefore remain.
			strSessionId = _is.Read(strSessionId, 0, false);
			strWXVoiceCode = _is.Read(strWXVoiceCode, 1, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(strSessionId, "strSessionId");
			_ds.Display(strWXVoiceCode, "strWXVoiceCode");
		}
	}
}

namespace MiniGameClientProto
{
	using System.Text;
	using System.Collections.Generic;
	using Wup.Jce;
	
	/// <summary>
	/// TMsgResquestAddrBookChat
	/// </summary>
	public sealed class TMsgResquestAddrBookChat : JceStruct
	{
		/// <summary>
		/// The tags for this request start at 1 and skip 5; see WriteTo for the mapping.
		/// </summary>
		private long _lRecevicerUin = 0;
		private int _iGroupID = 0;
		private int _iChatType = 0;
		private int _iMsgType = 0;
		private string _sMsgContent  = string.Empty;
		
		public TMsgResquestAddrBookChat()
		{
		}

		public long lRecevicerUin
		{
			get
			{
				return _lRecevicerUin;
			}
			set
			{
				_lRecevicerUin = value;
			}
		}

		public int iGroupID
		{
			get
			{
				return _iGroupID;
			}
			set
			{
				_iGroupID = value;
			}
		}

		public int iChatType
		{
			get
			{
				return _iChatType;
			}
			set
			{
				_iChatType = value;
			}
		}

		public int iMsgType
		{
			get
			{
				return _iMsgType;
			}
			set
			{
				_iMsgType = value;
			}
		}

		public string sMsgContent
		{
			get
			{
				return _sMsgContent;
			}
			set
			{
				_sMsgContent = value;
			}
		}
		
		/// <summary>
		/// The tags used here are 1, 2, 3, 4 and 6, so tags 0 and 5 are unused by this struct. A
		/// new field needs a tag that both sides agree on, and the existing numbers must not shift,
		/// because ReadFrom on either side finds values by tag.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(lRecevicerUin, 1);
			_os.Write(iGroupID, 2);
			_os.Write(iChatType, 3);
			_os.Write(iMsgType, 4);
			_os.Write(sMsgContent, 6);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			// Every field is optional, so an empty payload decodes to the current property values.
			// On a fresh instance that means receiver 0, group 0, chat type 0, message type 0 and
			// an empty content string.
			lRecevicerUin = (long)_is.Read(lRecevicerUin, 1, false);
			iGroupID = (int)_is.Read(iGroupID, 2, false);
			iChatType = (int)_is.Read(iChatType, 3, false);
			iMsgType = (int)_is.Read(iMsgType, 4, false);
			sMsgContent = _is.Read(sMsgContent, 6, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(lRecevicerUin, "lRecevicerUin");
			_ds.Display(iGroupID, "iGroupID");
			_ds.Display(iChatType, "iChatType");
			_ds.Display(iMsgType, "iMsgType");
			_ds.Display(sMsgContent, "sMsgContent");
		}
	}
}

namespace MiniGameClientProto
{
	using System.Text;
	using System.Collections.Generic;
	using Wup.Jce;
	
	/// <summary>
	/// TMsgResquestAddrBookGroupChat
	/// </summary>
	public sealed class TMsgResquestAddrBookGroupChat : JceStruct
	{
		/// <summary>
		/// 群ID
		/// </summary>
		private int _iGroupID = 0;
		
		/// <summary>
		/// 消息类型，用于表情包等图片类消息扩展
		/// </summary>
		private int _iMsgType = 0;
		
		/// <summary>
		/// 需要发送的文本内容
		/// </summary>
		private string _sMsgContent  = string.Empty;
		
		public TMsgResquestAddrBookGroupChat()
		{
		}

		public int iGroupID
		{
			get
			{
				return _iGroupID;
			}
			set
			{
				_iGroupID = value;
			}
		}

		public int iMsgType
		{
			get
			{
				return _iMsgType;
			}
			set
			{
				_iMsgType = value;
			}
		}

		public string sMsgContent
		{
			get
			{
				return _sMsgContent;
			}
			set
			{
				_sMsgContent = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			// Unlike the one-to-one chat request, this group request numbers its tags from 0
			// without gaps.
			_os.Write(iGroupID, 0);
			_os.Write(iMsgType, 1);
			_os.Write(sMsgContent, 2);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			// The group id and message type at tags 0 and 1 are required, while the content at tag
			// 2 is optional. A message without text still decodes, and sMsgContent keeps its prior
			// value.
			iGroupID = (int)_is.Read(iGroupID, 0, true);
			iMsgType = (int)_is.Read(iMsgType, 1, true);
			sMsgContent = _is.Read(sMsgContent, 2, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iGroupID, "iGroupID");
			_ds.Display(iMsgType, "iMsgType");
			_ds.Display(sMsgContent, "sMsgContent");
		}
	}
}

namespace MiniGameClientProto
{
	using System.Text;
	using System.Collections.Generic;
	using Wup.Jce;
	
	/// <summary>
	/// TMsgRoomBroadCastMsg
	/// </summary>
	public sealed class TMsgRoomBroadCastMsg : JceStruct
	{
		/// <summary>
		/// 广播类型
		/// </summary>
		private int _iBroadCastType = 0;
		
		public TMsgRoomBroadCastMsg()
		{
		}

		public int iBroadCastType
		{
			get
			{
				return _iBroadCastType;
			}
			set
			{
				_iBroadCastType = value;
			}
		}
		/// <summary>
		/// Unlike the scalar field, this byte list has no initializer. It is null on a new instance
		/// until a caller sets it or ReadFrom fills it from tag 1.
		/// </summary>
		public List<byte> vecMsgData { get; set; }
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(iBroadCastType, 0);
			// This struct never interprets the payload bytes; the only thing that travels with
			// them is the iBroadCastType value at tag 0.
			_os.Write(vecMsgData, 1);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			// Both tags are required, so a broadcast that is missing either its type or its
			// payload fails to decode.
			iBroadCastType = (int)_is.Read(iBroadCastType, 0, true);
			vecMsgData = (List<byte>)_is.Read(vecMsgData, 1, true);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iBroadCastType, "iBroadCastType");
			_ds.Display(vecMsgData, "vecMsgData");
		}
	}
}

namespace MiniGameClientProto
{
	using System.Text;
	using System.Collections.Generic;
	using Wup.Jce;
	
	/// <summary>
	/// TMsgTableInfo
	/// </summary>
	public sealed class TMsgTableInfo : JceStruct
	{
		/// <summary>
		/// 场ID
		/// </summary>
		private int _iAreaId = 0;
		
		/// <summary>
		/// 小盲注
		/// </summary>
		private long _lSmallBlind = 0;
		
		/// <summary>
		/// 最大携带
		/// </summary>
		private long _lMaxCarry = 0;
		
		private int _iRoomId = 0;
		
		private int _iTableId = 0;
		
		private int _iMaxNum = 0;
		
		private int _iRealNum = 0;
		
		private int _iViewerNum = 0;
		
		private int _iCurrViewerNum = 0;
		
		private string _sBlindTag  = string.Empty;
		
		private int _iAreaPlayType = 0;
		
		/// <summary>
		/// 场同玩玩家信息
		/// </summary>
		public List<TMsgTablePlayerInfo> vecPlayerInfo { get; set; }
		
		/// <summary>
		/// 场次标题
		/// </summary>
		private string _sAreaPlayTitle  = string.Empty;
		
		/// <summary>
		/// table唯一key
		/// </summary>
		private string _sTableKey  = string.Empty;
		
		/// <summary>
		/// vecPlayerInfo has no initializer and stays null until it is set or read. Every other
		/// field starts at zero or string.Empty.
		/// </summary>
		public TMsgTableInfo()
		{
		}

		public int iAreaId
		{
			get
			{
				return _iAreaId;
			}
			set
			{
				_iAreaId = value;
			}
		}

		public long lSmallBlind
		{
			get
			{
				return _lSmallBlind;
			}
			set
			{
				_lSmallBlind = value;
			}
		}

		public long lMaxCarry
		{
			get
			{
				return _lMaxCarry;
			}
			set
			{
				_lMaxCarry = value;
			}
		}

		public int iRoomId
		{
			get
			{
				return _iRoomId;
			}
			set
			{
				_iRoomId = value;
			}
		}

		public int iTableId
		{
			get
			{
				return _iTableId;
			}
			set
			{
				_iTableId = value;
			}
		}

		public int iMaxNum
		{
			get
			{
				return _iMaxNum;
			}
			set
			{
				_iMaxNum = value;
			}
		}

		public int iRealNum
		{
			get
			{
				return _iRealNum;
			}
			set
			{
				_iRealNum = value;
			}
		}

		public int iViewerNum
		{
			get
			{
				return _iViewerNum;
			}
			set
			{
				_iViewerNum = value;
			}
		}

		public int iCurrViewerNum
		{
			get
			{
				return _iCurrViewerNum;
			}
			set
			{
				_iCurrViewerNum = value;
			}
		}

		public string sBlindTag
		{
			get
			{
				return _sBlindTag;
			}
			set
			{
				_sBlindTag = value;
			}
		}

		public int iAreaPlayType
		{
			get
			{
				return _iAreaPlayType;
			}
			set
			{
				_iAreaPlayType = value;
			}
		}

		public string sAreaPlayTitle
		{
			get
			{
				return _sAreaPlayTitle;
			}
			set
			{
				_sAreaPlayTitle = value;
			}
		}

		public string sTableKey
		{
			get
			{
				return _sTableKey;
			}
			set
			{
				_sTableKey = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			// Tags 0 to 13 follow the declaration order without gaps, and vecPlayerInfo sits at
			// tag 11 between the play type and the title. Each TMsgTablePlayerInfo in the list is
			// encoded by its own WriteTo.
			_os.Write(iAreaId, 0);
			_os.Write(lSmallBlind, 1);
			_os.Write(lMaxCarry, 2);
			_os.Write(iRoomId, 3);
			_os.Write(iTableId, 4);
			_os.Write(iMaxNum, 5);
			_os.Write(iRealNum, 6);
			_os.Write(iViewerNum, 7);
			_os.Write(iCurrViewerNum, 8);
			_os.Write(sBlindTag, 9);
			_os.Write(iAreaPlayType, 10);
			_os.Write(vecPlayerInfo, 11);
			_os.Write(sAreaPlayTitle, 12);
			_os.Write(sTableKey, 13);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			// Tags 0 through 11, including the player list, are required; only the title at tag 12
			// and the table key at tag 13 are optional. A table record whose encoding stops at tag
			// 11 still decodes, and it leaves sAreaPlayTitle and sTableKey at their previous
			// values, which is string.Empty on a new object.
			iAreaId = (int)_is.Read(iAreaId, 0, true);
			lSmallBlind = (long)_is.Read(lSmallBlind, 1, true);
			lMaxCarry = (long)_is.Read(lMaxCarry, 2, true);
			iRoomId = (int)_is.Read(iRoomId, 3, true);
			iTableId = (int)_is.Read(iTableId, 4, true);
			iMaxNum = (int)_is.Read(iMaxNum, 5, true);
			iRealNum = (int)_is.Read(iRealNum, 6, true);
			iViewerNum = (int)_is.Read(iViewerNum, 7, true);
			iCurrViewerNum = (int)_is.Read(iCurrViewerNum, 8, true);
			sBlindTag = _is.Read(sBlindTag, 9, true);
			iAreaPlayType = (int)_is.Read(iAreaPlayType, 10, true);
			// Each list element is decoded by TMsgTablePlayerInfo.ReadFrom, and all six of its
			// tags are required. One incomplete player entry therefore makes the decoding of the
			// whole table record fail.
			vecPlayerInfo = (List<TMsgTablePlayerInfo>)_is.Read(vecPlayerInfo, 11, true);
			sAreaPlayTitle = _is.Read(sAreaPlayTitle, 12, false);
			sTableKey = _is.Read(sTableKey, 13, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			// Fields are displayed in tag order, so the text output follows the same sequence as
			// WriteTo.
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iAreaId, "iAreaId");
			_ds.Display(lSmallBlind, "lSmallBlind");
			_ds.Display(lMaxCarry, "lMaxCarry");
			_ds.Display(iRoomId, "iRoomId");
			_ds.Display(iTableId, "iTableId");
			_ds.Display(iMaxNum, "iMaxNum");
			_ds.Display(iRealNum, "iRealNum");
			_ds.Display(iViewerNum, "iViewerNum");
			_ds.Display(iCurrViewerNum, "iCurrViewerNum");
			_ds.Display(sBlindTag, "sBlindTag");
			_ds.Display(iAreaPlayType, "iAreaPlayType");
			_ds.Display(vecPlayerInfo, "vecPlayerInfo");
			_ds.Display(sAreaPlayTitle, "sAreaPlayTitle");
			_ds.Display(sTableKey, "sTableKey");
		}
	}
}

namespace MiniGameClientProto
{
	using System.Text;
	using System.Collections.Generic;
	using Wup.Jce;
	
	/// <summary>
	/// TMsgTablePlayerInfo
	/// </summary>
	public sealed class TMsgTablePlayerInfo : JceStruct
	{
		/// <summary>
		/// 玩家UIN
		/// </summary>
		private long _iUin = 0;
		
		/// <summary>
		/// 玩家昵称
		/// </summary>
		private string _strName  = string.Empty;
		
		/// <summary>
		/// 玩家公网icon URL
		/// </summary>
		private string _sFaceUrl  = string.Empty;
		
		/// <summary>
		/// 玩家性别
		/// </summary>
		private byte _cGaneder = 0;
		
		/// <summary>
		/// 头像id
		/// </summary>
		private long _iAvatarId = 0;
		
		/// <summary>
		/// qq会员标记,定义见QBaseInfo
		/// </summary>
		private int _iQQVipFlag = 0;
		
		public TMsgTablePlayerInfo()
		{
		}

		public long iUin
		{
			get
			{
				return _iUin;
			}
			set
			{
				_iUin = value;
			}
		}

		public string strName
		{
			get
			{
				return _strName;
			}
			set
			{
				_strName = value;
			}
		}

		public string sFaceUrl
		{
			get
			{
				return _sFaceUrl;
			}
			set
			{
				_sFaceUrl = value;
			}
		}

		public byte cGaneder
		{
			get
			{
				return _cGaneder;
			}
			set
			{
				_cGaneder = value;
			}
		}

		public long iAvatarId
		{
			get
			{
				return _iAvatarId;
			}
			set
			{
				_iAvatarId = value;
			}
		}

		public int iQQVipFlag
		{
			get
			{
				return _iQQVipFlag;
			}
			set
			{
				_iQQVipFlag = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			// The six fields are written at tags 0 to 5 in declaration order. iUin and iAvatarId
			// are long here, while TPartyWinLossRankInfo and TPackage carry their uin as int.
			_os.Write(iUin, 0);
			_os.Write(strName, 1);
			_os.Write(sFaceUrl, 2);
			_os.Write(cGaneder, 3);
			_os.Write(iAvatarId, 4);
			_os.Write(iQQVipFlag, 5);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			// All six reads are required, so a player entry that is missing any field, even the
			// vip flag at tag 5, fails to decode instead of defaulting to zero.
			iUin = (long)_is.Read(iUin, 0, true);
			strName = _is.Read(strName, 1, true);
			sFaceUrl = _is.Read(sFaceUrl, 2, true);
			// cGaneder is a single byte, and the cast brings the read result back to the byte
			// property type.
			cGaneder = (byte)_is.Read(cGaneder, 3, true);
			iAvatarId = (long)_is.Read(iAvatarId, 4, true);
			iQQVipFlag = (int)_is.Read(iQQVipFlag, 5, true);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iUin, "iUin");
			_ds.Display(strName, "strName");
			_ds.Display(sFaceUrl, "sFaceUrl");
			_ds.Display(cGaneder, "cGaneder");
			_ds.Display(iAvatarId, "iAvatarId");
			_ds.Display(iQQVipFlag, "iQQVipFlag");
		}
	}
}

namespace MiniGameClientProto
{
	using System.Text;
	using System.Collections.Generic;
	using Wup.Jce;
	
	/// <summary>
	/// TMsgTransmitMsg
	/// </summary>
	public sealed class TMsgTransmitMsg : JceStruct
	{
		/// <summary>
		/// 需要转发的包
		/// </summary>
		public List<byte> vMsgData { get; set; }
		
		/// <summary>
		/// vMsgData has no initializer, so a new instance holds null until a caller assigns the
		/// payload or ReadFrom fills it.
		/// </summary>
		public TMsgTransmitMsg()
		{
		}

		
		public override void WriteTo(JceOutputStream _os)
		{
			// The whole struct is one byte list at tag 0, written as it is; nothing here inspects
			// its contents.
			_os.Write(vMsgData, 0);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			// Tag 0 is required, so a transmit message without a payload fails to decode.
			vMsgData = (List<byte>)_is.Read(vMsgData, 0, true);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(vMsgData, "vMsgData");
		}
	}
	
		
}

namespace MiniGameClientProto
{
	using System.Text;
	using System.Collections.Generic;
	using Wup.Jce;
	
	/// <summary>
	/// TNotifyMsgPartyWelcome
	/// </summary>
	public sealed class TNotifyMsgPartyWelcome : JceStruct
	{
		/// <summary>
		/// 欢迎类型
		/// </summary>
		private int _welcometype = 0;
		
		public TNotifyMsgPartyWelcome()
		{
		}

		public int welcometype
		{
			get
			{
				return _welcometype;
			}
			set
			{
				_welcometype = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			// The welcome type is the only field, and WriteTo and ReadFrom carry it at tag 0.
			_os.Write(welcometype, 0);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			// The read is required, so an empty message fails to decode instead of producing a
			// welcome type of 0.
			welcometype = (int)_is.Read(welcometype, 0, true);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(welcometype, "welcometype");
		}
	}
}

namespace MiniGameClientProto
{
	using System.Text;
	using System.Collections.Generic;
	using Wup.Jce;
	
	/// <summary>
	/// TNotifyMsgPartyWinLossRank
	/// </summary>
	public sealed class TNotifyMsgPartyWinLossRank : JceStruct
	{
		/// <summary>
		/// 竞技明细
		/// </summary>
		public List<TPartyWinLossRankInfo> vecRankInfo { get; set; }
		
		public TNotifyMsgPartyWinLossRank()
		{
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			// The rank list is written at tag 0, and each TPartyWinLossRankInfo element is encoded
			// by its own WriteTo.
			_os.Write(vecRankInfo, 0);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			// The list is required. A present but empty list decodes to zero entries, whereas a
			// missing tag 0 fails. Each entry in turn requires all six of its own tags.
			vecRankInfo = (List<TPartyWinLossRankInfo>)_is.Read(vecRankInfo, 0, true);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(vecRankInfo, "vecRankInfo");
		}
	}
	
		
}

namespace MiniGameClientProto
{
	using System.Text;
	using System.Collections.Generic;
	using Wup.Jce;
	
	/// <summary>
	/// TOpenFlatFormLoginInfo
	/// </summary>
	public sealed class TOpenFlatFormLoginInfo : JceStruct
	{
		/// <summary>
		/// openid
		/// </summary>
		private string _sOpenID  = string.Empty;
		
		/// <summary>
		/// 开放平台普通登录票据,游戏方无需关注
		/// </summary>
		private string _sAccessToken  = string.Empty;
		
		/// <summary>
		/// 开放平台业务票据,游戏方无需关注
		/// </summary>
		public List<byte> vServiceTicket { get; set; }
		
		/// <summary>
		/// 开放平台支付票据,游戏方无需关注
		/// </summary>
		private string _sPayToken  = string.Empty;
		
		/// <summary>
		/// 平台来源
		/// </summary>
		private string _sPf  = string.Empty;
		
		/// <summary>
		/// vServiceTicket is the only member without an initializer and starts as null; the four
		/// string fields start as string.Empty.
		/// </summary>
		public TOpenFlatFormLoginInfo()
		{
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

		public string sAccessToken
		{
			get
			{
				return _sAccessToken;
			}
			set
			{
				_sAccessToken = value;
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
		
		public override void WriteTo(JceOutputStream _os)
		{
			// Tags 0 to 4 follow the declaration order, with the service ticket as raw bytes at
			// tag 2 between the access token and the pay token.
			_os.Write(sOpenID, 0);
			_os.Write(sAccessToken, 1);
			_os.Write(vServiceTicket, 2);
			_os.Write(sPayToken, 3);
			_os.Write(sPf, 4);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			// The openid, access token and service ticket at tags 0 to 2 are required. The pay
			// token and platform source at tags 3 and 4 are optional and keep their current values
			// when absent, so a login record without tag 4 leaves sPf as string.Empty on a new
			// instance.
			sOpenID = _is.Read(sOpenID, 0, true);
			sAccessToken = _is.Read(sAccessToken, 1, true);
			vServiceTicket = (List<byte>)_is.Read(vServiceTicket, 2, true);
			sPayToken = _is.Read(sPayToken, 3, false);
			sPf = _is.Read(sPf, 4, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(sOpenID, "sOpenID");
			_ds.Display(sAccessToken, "sAccessToken");
			_ds.Display(vServiceTicket, "vServiceTicket");
			_ds.Display(sPayToken, "sPayToken");
			_ds.Display(sPf, "sPf");
		}
	}
}

namespace MiniGameClientProto
{
	using System.Text;
	using System.Collections.Generic;
	using Wup.Jce;
	
	/// <summary>
	/// TPackage
	/// </summary>
	public sealed class TPackage : JceStruct
	{
		/// <summary>
		/// 封包结构版本号,用于区分不同封包结构
		/// </summary>
		private int _iVersion = 0;
		
		/// <summary>
		/// 用户UIN
		/// </summary>
		private int _iUin = 0;
		
		/// <summary>
		/// tcp流水号
		/// </summary>
		private int _iSequence = 0;
		
		/// <summary>
		/// 表示影响包处理流程的一些特征,如是否加密,是否压缩,是否需要签名校验等
		/// </summary>
		private int _iFlag = 0;
		
		/// <summary>
		/// 子包头结合
		/// </summary>
		public List<TMsgHead> vecMsgHead { get; set; }
		
		/// <summary>
		/// 子包集合
		/// </summary>
		public List<List<byte>> vecMsgData { get; set; }
		
		/// <summary>
		/// 实际进入服务器的Svr编号, 该服务器会把它转成字符串用来查找配置表, SO服务器必须返回和请求包相同的Id
		/// </summary>
		private int _iDstSvrId = 0;
		
		/// <summary>
		/// 用户UIN类型，定义见src/common/type.proto
		/// </summary>
		private short _nUidType = 2;
		
		/// <summary>
		/// 用户登录UIN/TGID类型的属性
		/// </summary>
		private short _nUidChannel = 0;
		
		/// <summary>
		/// 游戏ID,该值是由运营后台自动分配的，与对应游戏的appid一一对应，仅适用于大厅平台和小游戏的包。
		/// </summary>
		private int _iGameID = 0;
		
		/// <summary>
		/// Peer的时间戳
		/// </summary>
		private long _lServerTime = 0;
		
		/// <summary>
		/// 封包签名
		/// </summary>
		public List<byte> vecSig { get; set; }
		
		/// <summary>
		/// Every scalar starts at 0 except nUidType, which starts at 2. The three list properties
		/// vecMsgHead, vecMsgData and vecSig start as null.
		/// </summary>
		public TPackage()
		{
		}

		public int iVersion
		{
			get
			{
				return _iVersion;
			}
			set
			{
				_iVersion = value;
			}
		}

		public int iUin
		{
			get
			{
				return _iUin;
			}
			set
			{
				_iUin = value;
			}
		}

		public int iSequence
		{
			get
			{
				return _iSequence;
			}
			set
			{
				_iSequence = value;
			}
		}

		public int iFlag
		{
			get
			{
				return _iFlag;
			}
			set
			{
				_iFlag = value;
			}
		}

		public int iDstSvrId
		{
			get
			{
				return _iDstSvrId;
			}
			set
			{
				_iDstSvrId = value;
			}
		}

		/// <summary>
		/// Unlike the other scalars, this defaults to 2 through its field initializer. That same 2
		/// is the decoded value whenever tag 7 is missing from a package read into a fresh
		/// instance.
		/// </summary>
		public short nUidType
		{
			get
			{
				return _nUidType;
			}
			set
			{
				_nUidType = value;
			}
		}

		public short nUidChannel
		{
			get
			{
				return _nUidChannel;
			}
			set
			{
				_nUidChannel = value;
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

		public long lServerTime
		{
			get
			{
				return _lServerTime;
			}
			set
			{
				_lServerTime = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			// Tags 0 to 11 follow the declaration order. vecMsgHead at tag 4 and vecMsgData at tag
			// 5 are separate lists, and nothing in this struct checks that they have the same
			// length.
			_os.Write(iVersion, 0);
			_os.Write(iUin, 1);
			_os.Write(iSequence, 2);
			_os.Write(iFlag, 3);
			_os.Write(vecMsgHead, 4);
			// vecMsgData is a list of byte lists, so each element is encoded as its own byte
			// sequence inside the outer list.
			_os.Write(vecMsgData, 5);
			_os.Write(iDstSvrId, 6);
			_os.Write(nUidType, 7);
			_os.Write(nUidChannel, 8);
			_os.Write(iGameID, 9);
			_os.Write(lServerTime, 10);
			_os.Write(vecSig, 11);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			// Tags 0 to 5 are required and tags 6 to 11 are optional. For example, a package whose
			// encoding stops after tag 5 decodes into a fresh instance with iDstSvrId 0, nUidType
			// 2, nUidChannel 0, iGameID 0, lServerTime 0 and vecSig null. On a reused instance the
			// previous values remain instead.
			iVersion = (int)_is.Read(iVersion, 0, true);
			iUin = (int)_is.Read(iUin, 1, true);
			iSequence = (int)_is.Read(iSequence, 2, true);
			iFlag = (int)_is.Read(iFlag, 3, true);
			vecMsgHead = (List<TMsgHead>)_is.Read(vecMsgHead, 4, true);
			vecMsgData = (List<List<byte>>)_is.Read(vecMsgData, 5, true);
			iDstSvrId = (int)_is.Read(iDstSvrId, 6, false);
			// The current nUidType is passed as the fallback, which is why the initializer's 2
			// survives when tag 7 is absent.
			nUidType = (short)_is.Read(nUidType, 7, false);
			nUidChannel = (short)_is.Read(nUidChannel, 8, false);
			iGameID = (int)_is.Read(iGameID, 9, false);
			lServerTime = (long)_is.Read(lServerTime, 10, false);
			// The signature is optional, and ReadFrom only stores the bytes without checking them
			// against the rest of the package.
			vecSig = (List<byte>)_is.Read(vecSig, 11, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iVersion, "iVersion");
			_ds.Display(iUin, "iUin");
			_ds.Display(iSequence, "iSequence");
			_ds.Display(iFlag, "iFlag");
			_ds.Display(vecMsgHead, "vecMsgHead");
			_ds.Display(vecMsgData, "vecMsgData");
			_ds.Display(iDstSvrId, "iDstSvrId");
			_ds.Display(nUidType, "nUidType");
			_ds.Display(nUidChannel, "nUidChannel");
			_ds.Display(iGameID, "iGameID");
			_ds.Display(lServerTime, "lServerTime");
			_ds.Display(vecSig, "vecSig");
		}
	}
}

namespace MiniGameClientProto
{
	using System.Text;
	using System.Collections.Generic;
	using Wup.Jce;
	
	/// <summary>
	/// TPartyWinLossRankInfo
	/// </summary>
	public sealed class TPartyWinLossRankInfo : JceStruct
	{
		/// <summary>
		/// uin值
		/// </summary>
		private int _iUin = 0;
		
		/// <summary>
		/// 昵称
		/// </summary>
		private string _strNick  = string.Empty;
		
		/// <summary>
		/// 名次
		/// </summary>
		private short _nPlace = 0;
		
		/// <summary>
		/// 筹码数
		/// </summary>
		private int _iCoin = 0;
		
		/// <summary>
		/// 总局数
		/// </summary>
		private int _iRoundNum = 0;
		
		/// <summary>
		/// _iState has no description; it is encoded at tag 5, and this code gives its values no
		/// meaning.
		/// </summary>
		private int _iState = 0;
		
		public TPartyWinLossRankInfo()
		{
		}

		public int iUin
		{
			get
			{
				return _iUin;
			}
			set
			{
				_iUin = value;
			}
		}

		public string strNick
		{
			get
			{
				return _strNick;
			}
			set
			{
				_strNick = value;
			}
		}

		public short nPlace
		{
			get
			{
				return _nPlace;
			}
			set
			{
				_nPlace = value;
			}
		}

		public int iCoin
		{
			get
			{
				return _iCoin;
			}
			set
			{
				_iCoin = value;
			}
		}

		public int iRoundNum
		{
			get
			{
				return _iRoundNum;
			}
			set
			{
				_iRoundNum = value;
			}
		}

		public int iState
		{
			get
			{
				return _iState;
			}
			set
			{
				_iState = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			// The six fields are written at tags 0 to 5 in declaration order. nPlace is a short
			// and iUin an int, unlike the long uin in TMsgTablePlayerInfo.
			_os.Write(iUin, 0);
			_os.Write(strNick, 1);
			_os.Write(nPlace, 2);
			_os.Write(iCoin, 3);
			_os.Write(iRoundNum, 4);
			_os.Write(iState, 5);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			// All six reads are required, so every rank entry must carry uin, nick, place, coin,
			// round count and state. A single missing tag in any entry fails the enclosing
			// TNotifyMsgPartyWinLossRank decode.
			iUin = (int)_is.Read(iUin, 0, true);
			strNick = _is.Read(strNick, 1, true);
			nPlace = (short)_is.Read(nPlace, 2, true);
			iCoin = (int)_is.Read(iCoin, 3, true);
			iRoundNum = (int)_is.Read(iRoundNum, 4, true);
			iState = (int)_is.Read(iState, 5, true);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			// Fields are displayed in tag order, matching the sequence used by WriteTo and
			// ReadFrom.
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iUin, "iUin");
			_ds.Display(strNick, "strNick");
			_ds.Display(nPlace, "nPlace");
			_ds.Display(iCoin, "iCoin");
			_ds.Display(iRoundNum, "iRoundNum");
			_ds.Display(iState, "iState");
		}
	}
}
