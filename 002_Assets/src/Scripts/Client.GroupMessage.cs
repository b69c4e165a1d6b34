/*
 * Defines how group messages are stored on the client, using the Jce tagged stream format.
 * ClientGroupMessage holds one message of any kind in a single flat record: a type, game-opening
 * fields that one Update overload fills from TGroupOpenGameInfo, and chat fields that the other
 * fills from TGroupChatMessage. WriteTo and ReadFrom map each field to a fixed tag from 0 to 22,
 * and Display dumps the same fields in the same order. ClientGroupMessageFile wraps a group id and
 * a list of these messages under tags 0 and 1, so a group's whole message history can be written
 * and read back as one struct. WriteTo and ReadFrom must keep the same tag for each field, or data
 * already written can no longer be read back.
 */
namespace TelroNor {

using System.Text;
using System.Collections.Generic;
using Wup.Jce;

/// <summary>
/// Fields that do not apply to a message's type keep their defaults. Those defaults are zero or
/// false for numbers and flags, string.Empty for the strings initialised that way, and null for
/// strContent, strFaceUrl, strChatMsgId, sSenderNickName and sSenderFaceUrl.
/// </summary>
public class ClientGroupMessage : JceStruct {

    // 群消息类型 (TGroupMessageProfile.type): 0 文字, 1 开局, 3 聊天; GroupMsgType 是它的别名
    public enum GroupMessageType {
        TYPE_STRING_MESSAGE = 0,
        TYPE_BOARD_MESSAGE = 1,
        TYPE_CHAT_MESSAGE = 3,
        /// <summary>
        /// The GROUPTYPE_ names share the values of the TYPE_ names. No member has the value 2, so
        /// a raw type of 2 casts to an unnamed value.
        /// </summary>
        GROUPTYPE_SYS = TYPE_STRING_MESSAGE,
        GROUPTYPE_CREATE_GAME = TYPE_BOARD_MESSAGE,
        GROUPTYPE_CHAT = TYPE_CHAT_MESSAGE
    }
    
    
    /// <summary>
    /// The outer message kind, compared against GroupMessageType. It is the only field ReadFrom
    /// reads as required.
    /// </summary>
    private int _type;

    private long _lTime;

    private string _strContent;

    private int _iSmallBlind;

    private int _iBigBlind;

    private bool _bGameOpen;

    private string _sGameName = string.Empty;

    private int _iGameDurationTime;

    private int _iGameStartTime;

    private long _lOpenGameHost;

    private string _sTablePassword = string.Empty;

    private string _sBoardId = string.Empty;

    private string _strOpenGameNickName = string.Empty;

    /// <summary>
    /// Filled only by the open-game Update. The chat Update writes its sender's face url to
    /// _sSenderFaceUrl instead.
    /// </summary>
    private string _strFaceUrl;

    private string _strChatMsgId;

    private long _lSenderUin;

    private int _iGroupID;

    /// <summary>
    /// The chat message's own type code from TGroupChatMessage. It is stored separately from _type
    /// and is not read or changed by anything in this class.
    /// </summary>
    private int _iMsgType;

    private long _lSendTime;

    private int _iValidity;

    private string _sMsgContent = string.Empty;

    private string _sSenderNickName;

    private string _sSenderFaceUrl;

    public ClientGroupMessage() {
    }

    public int type {
        get {
            return this._type;
        }
        set {
            this._type = value;
        }
    }

    public long lTime {
        get {
            return this._lTime;
        }
        set {
            this._lTime = value;
        }
    }

    public string strContent {
        get {
            return this._strContent;
        }
        set {
            this._strContent = value;
        }
    }

    public int iSmallBlind {
        get {
            return this._iSmallBlind;
        }
        set {
            this._iSmallBlind = value;
        }
    }

    public int iBigBlind {
        get {
            return this._iBigBlind;
        }
        set {
            this._iBigBlind = value;
        }
    }

    public bool bGameOpen {
        get {
            return this._bGameOpen;
        }
        set {
            this._bGameOpen = value;
        }
    }

    public string sGameName {
        get {
            return this._sGameName;
        }
        set {
            this._sGameName = value;
        }
    }

    public int iGameDurationTime {
        get {
            return this._iGameDurationTime;
        }
        set {
            this._iGameDurationTime = value;
        }
    }

    public int iGameStartTime {
        get {
            return this._iGameStartTime;
        }
        set {
            this._iGameStartTime = value;
        }
    }

    public long lOpenGameHost {
        get {
            return this._lOpenGameHost;
        }
        set {
            this._lOpenGameHost = value;
        }
    }

    public string sTablePassword {
        get {
            return this._sTablePassword;
        }
        set {
            this._sTablePassword = value;
        }
    }

    public string sBoardId {
        get {
            return this._sBoardId;
        }
        set {
            this._sBoardId = value;
        }
    }

    public string strOpenGameNickName {
        get {
            return this._strOpenGameNickName;
        }
        set {
            this._strOpenGameNickName = value;
        }
    }

    public string strFaceUrl {
        get {
            return this._strFaceUrl;
        }
        set {
            this._strFaceUrl = value;
        }
    }

    public string strChatMsgId {
        get {
            return this._strChatMsgId;
        }
        set {
            this._strChatMsgId = value;
        }
    }

    public long lSenderUin {
        get {
            return this._lSenderUin;
        }
        set {
            this._lSenderUin = value;
        }
    }

    public int iGroupID {
        get {
            return this._iGroupID;
        }
        set {
            this._iGroupID = value;
        }
    }

    public int iMsgType {
        get {
            return this._iMsgType;
        }
        set {
            this._iMsgType = value;
        }
    }

    public long lSendTime {
        get {
            return this._lSendTime;
        }
        set {
            this._lSendTime = value;
        }
    }

    public int iValidity {
        get {
            return this._iValidity;
        }
        set {
            this._iValidity = value;
        }
    }

    public string sMsgContent {
        get {
            return this._sMsgContent;
        }
        set {
            this._sMsgContent = value;
        }
    }

    public string sSenderNickName {
        get {
            return this._sSenderNickName;
        }
        set {
            this._sSenderNickName = value;
        }
    }

    public string sSenderFaceUrl {
        get {
            return this._sSenderFaceUrl;
        }
        set {
            this._sSenderFaceUrl = value;
        }
    }

    /// <summary>
    /// Writes each field under the tag that matches its declaration order, 0 through 22. The tag is
    /// the key ReadFrom looks up, so renumbering a tag or reusing one for a different field breaks
    /// reading stored messages.
    /// </summary>
    public override void WriteTo(JceOutputStream _os) {
        _os.Write(this.type, 0);
        _os.Write(this.lTime, 1);
        _os.Write(this.strContent, 2);
        _os.Write(this.iSmallBlind, 3);
        _os.Write(this.iBigBlind, 4);
        _os.Write(this.bGameOpen, 5);
        _os.Write(this.sGameName, 6);
        _os.Write(this.iGameDurationTime, 7);
        _os.Write(this.iGameStartTime, 8);
        _os.Write(this.lOpenGameHost, 9);
        _os.Write(this.sTablePassword, 10);
        _os.Write(this.sBoardId, 11);
        _os.Write(this.strOpenGameNickName, 12);
        _os.Write(this.strFaceUrl, 13);
        _os.Write(this.strChatMsgId, 14);
        _os.Write(this.lSenderUin, 15);
        _os.Write(this.iGroupID, 16);
        _os.Write(this.iMsgType, 17);
        _os.Write(this.lSendTime, 18);
        _os.Write(this.iValidity, 19);
        _os.Write(this.sMsgContent, 20);
        _os.Write(this.sSenderNickName, 21);
        _os.Write(this.sSenderFaceUrl, 22);
    }
    
    /// <summary>
    /// Each Read receives the current field value as its default. For the optional tags 1 to 22, a
    /// missing tag keeps that value, so for example sBoardId stays string.Empty. Tag 0 is read as
    /// required, so a stream without it fails to decode.
    /// </summary>
    public override void ReadFrom(JceInputStream _is) {
        this.type = _is.Read(this.type, 0, true);
        this.lTime = _is.Read(this.lTime, 1, false);
        this.strContent = _is.Read(this.strContent, 2, false);
        this.iSmallBlind = _is.Read(this.iSmallBlind, 3, false);
        this.iBigBlind = _is.Read(this.iBigBlind, 4, false);
        this.bGameOpen = _is.Read(this.bGameOpen, 5, false);
        this.sGameName = _is.Read(this.sGameName, 6, false);
        this.iGameDurationTime = _is.Read(this.iGameDurationTime, 7, false);
        this.iGameStartTime = _is.Read(this.iGameStartTime, 8, false);
        this.lOpenGameHost = _is.Read(this.lOpenGameHost, 9, false);
        this.sTablePassword = _is.Read(this.sTablePassword, 10, false);
        this.sBoardId = _is.Read(this.sBoardId, 11, false);
        this.strOpenGameNickName = _is.Read(this.strOpenGameNickName, 12, false);
        this.strFaceUrl = _is.Read(this.strFaceUrl, 13, false);
        this.strChatMsgId = _is.Read(this.strChatMsgId, 14, false);
        this.lSenderUin = _is.Read(this.lSenderUin, 15, false);
        this.iGroupID = _is.Read(this.iGroupID, 16, false);
        this.iMsgType = _is.Read(this.iMsgType, 17, false);
        this.lSendTime = _is.Read(this.lSendTime, 18, false);
        this.iValidity = _is.Read(this.iValidity, 19, false);
        this.sMsgContent = _is.Read(this.sMsgContent, 20, false);
        this.sSenderNickName = _is.Read(this.sSenderNickName, 21, false);
        this.sSenderFaceUrl = _is.Read(this.sSenderFaceUrl, 22, false);
    }
    
    /// <summary>
    /// Writes each field as a name and value through JceDisplayer at indent _level, giving a
    /// readable dump in tag order.
    /// </summary>
    public override void Display(StringBuilder _os, int _level) {
        JceDisplayer _ds = new JceDisplayer(_os, _level);
        _ds.Display(this.type, "type");
        _ds.Display(this.lTime, "lTime");
        _ds.Display(this.strContent, "strContent");
        _ds.Display(this.iSmallBlind, "iSmallBlind");
        _ds.Display(this.iBigBlind, "iBigBlind");
        _ds.Display(this.bGameOpen, "bGameOpen");
        _ds.Display(this.sGameName, "sGameName");
        _ds.Display(this.iGameDurationTime, "iGameDurationTime");
        _ds.Display(this.iGameStartTime, "iGameStartTime");
        _ds.Display(this.lOpenGameHost, "lOpenGameHost");
        _ds.Display(this.sTablePassword, "sTablePassword");
        _ds.Display(this.sBoardId, "sBoardId");
        _ds.Display(this.strOpenGameNickName, "strOpenGameNickName");
        _ds.Display(this.strFaceUrl, "strFaceUrl");
        _ds.Display(this.strChatMsgId, "strChatMsgId");
        _ds.Display(this.lSenderUin, "lSenderUin");
        _ds.Display(this.iGroupID, "iGroupID");
        _ds.Display(this.iMsgType, "iMsgType");
        _ds.Display(this.lSendTime, "lSendTime");
        _ds.Display(this.iValidity, "iValidity");
        _ds.Display(this.sMsgContent, "sMsgContent");
        _ds.Display(this.sSenderNickName, "sSenderNickName");
        _ds.Display(this.sSenderFaceUrl, "sSenderFaceUrl");
    }
    
    /// <summary>
    /// Copies only the game-opening fields for tags 3 to 13. type, lTime and all chat fields are
    /// left untouched.
    /// </summary>
    public void Update(MiniGameClientProto.TGroupOpenGameInfo openGameInfo) {
        this.iSmallBlind = openGameInfo.iSmallBlind;
        this.iBigBlind =openGameInfo.iBigBlind;
        this.bGameOpen =openGameInfo.bGameOpen;
        this.sGameName =openGameInfo.sGameName;
        this.iGameDurationTime =openGameInfo.iGameDurationTime;
        this.iGameStartTime =openGameInfo.iGameStartTime;
        this.lOpenGameHost =openGameInfo.lOpenGameHost;
        this.sTablePassword =openGameInfo.sTablePassword;
        this.sBoardId =openGameInfo.sBoardId;
        this.strOpenGameNickName =openGameInfo.strOpenGameNickName;
        this.strFaceUrl =openGameInfo.strFaceUrl;
    }
    
    /// <summary>
    /// Fills only the chat fields for tags 14 to 22. type, lTime and the game fields are left as
    /// they were, and lTime is separate from lSendTime.
    /// </summary>
    public void Update(MiniGameClientProto.TGroupChatMessage chatMessage) {
        this.strChatMsgId = chatMessage.strChatMsgId;
        this.lSenderUin = chatMessage.lSenderUin;
        this.iGroupID = chatMessage.iGroupID;
        this.iMsgType = chatMessage.iMsgType;
        this.lSendTime = chatMessage.lSendTime;
        this.iValidity = chatMessage.iValidity;
        this.sMsgContent = chatMessage.sMsgContent;
        this.sSenderNickName = chatMessage.sSenderNickName;
        this.sSenderFaceUrl = chatMessage.sSenderFaceUrl;
    }
};

/// <summary>
/// Holds all stored messages for one group so they can be serialized as a single unit.
/// </summary>
public class ClientGroupMessageFile : JceStruct {

    private int _groupId;
    
    public ClientGroupMessageFile(){
    }
    
    public int groupId {
        get {
            return this._groupId;
        }
        set {
            this._groupId = value;
        }
    }

    /// <summary>
    /// Null until it is assigned or read from a stream.
    /// </summary>
    public List<ClientGroupMessage> vecGroupMessage {
        get;
        set;
    }

    /// <summary>
    /// Writes the list as tag 1, and each element is serialized through ClientGroupMessage's own
    /// WriteTo.
    /// </summary>
    public override void WriteTo(JceOutputStream _os) {
        _os.Write(this.groupId, 0);
        _os.Write(this.vecGroupMessage, 1);
    }
    
    /// <summary>
    /// Both tags are optional, so if a tag is missing the field keeps its current value. The list
    /// comes back as an object and is cast to List&lt;ClientGroupMessage&gt;.
    /// </summary>
    public override void ReadFrom(JceInputStream _is) {
        this.groupId = _is.Read(this.groupId, 0, false);
        this.vecGroupMessage = ((List<ClientGroupMessage>) (_is.Read(this.vecGroupMessage, 1, false)));
    }
};
}
