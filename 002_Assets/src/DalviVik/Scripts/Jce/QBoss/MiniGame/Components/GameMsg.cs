/*
 * Defines Jce wire structs for a game-message list response and for several pop-up actions. Each
 * class serializes its fields by numeric tag in WriteTo, rebuilds them in ReadFrom and prints them
 * by name in Display. WriteTo and ReadFrom in each class must agree on tag numbers and types,
 * because the stream matches fields by tag, not by name. The pop-action classes share names with
 * those in the MiniGameActionProto namespace but live in MiniGame. Their OpenUrl variant has a
 * different tag layout, so the two sets are not interchangeable on the wire.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

namespace MiniGame {
    /// <summary>
    /// /应答结构体
    /// </summary>
    public sealed class TGameMsgListRsp : JceStruct
    {
        int _iResultId = 0;

        /// <summary>
        /// 消息列表
        /// </summary>
        List<TGameMsgInfo> _vecMsgList = null;
		
        int _iTimeStamp = 0;
        public TGameMsgListRsp()
        {
        }

        public int iResultId
        {
            get { return _iResultId; }
            set { _iResultId = value;}
        }

        public List<TGameMsgInfo> vecMsgList
        {
            get
            {
                return _vecMsgList;
            }
            set
            {
                _vecMsgList = value;
            }
        }

        public int iTimeStamp
        {
            get { return _iTimeStamp; }
            set { _iTimeStamp = value;}
        }

        /// <summary>
        /// Tags 0, 1 and 2 are the wire contract. Renumbering or swapping any of them breaks
        /// decoding by a peer that still uses the old numbers.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iResultId, 0);
            _os.Write(_vecMsgList, 1);
            _os.Write(iTimeStamp, 2);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // All three tags are read with the required flag set. A payload missing any of them
            // fails to decode rather than leaving the defaults in place.
            iResultId = _is.Read(iResultId, 0, true);
            _vecMsgList = (List<TGameMsgInfo>)_is.Read(_vecMsgList, 1, true);
            iTimeStamp = _is.Read(iTimeStamp, 2, true);
        }

        /// <summary>
        /// Writes each field under its name into the builder at the given indent level. This is a
        /// readable dump only; the wire format comes from WriteTo.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);

            _ds.Display(iResultId, "iResultId");
            _ds.Display(_vecMsgList, "vecMsgList");
            _ds.Display(iTimeStamp, "iTimeStamp");
        }
    }

    /// <summary>
    /// 1.打开首页活动列表
    /// </summary>
    public sealed class TPopActionAct : JceStruct
    {
        int _iActId = 0;
        public TPopActionAct()
        {
        }

        public int iActId
        {
            get { return _iActId; }
            set { _iActId = value;}
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iActId, 0);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // The single int travels alone at tag 0 and is required on read. The other one-field
            // action structs below follow the same pattern.
            iActId = _is.Read(iActId, 0, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);

            _ds.Display(iActId, "iActId");
        }
    }

    /// <summary>
    /// 2.进入专区
    /// </summary>
    public sealed class TPopActionEnterZone : JceStruct
    {
        int _iZoneId = 0;
        public TPopActionEnterZone()
        {
        }

        public int iZoneId
        {
            get { return _iZoneId; }
            set { _iZoneId = value;}
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iZoneId, 0);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            iZoneId = _is.Read(iZoneId, 0, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);

            _ds.Display(iZoneId, "iZoneId");
        }
    }

    /// <summary>
    /// 4.弹出公告
    /// </summary>
    public sealed class TPopActionGongGao : JceStruct
    {
        int _iTabId = 0;
        public TPopActionGongGao()
        {
        }

        public int iTabId
        {
            get { return _iTabId; }
            set { _iTabId = value;}
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iTabId, 0);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            iTabId = _is.Read(iTabId, 0, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);

            _ds.Display(iTabId, "iTabId");
        }
    }

    /// <summary>
    /// 链接
    /// </summary>
    public sealed class TPopActionOpenUrl : JceStruct
    {
        /// <summary>
        /// Both strings start empty rather than null, so an instance whose fields were never set
        /// still holds strings for WriteTo and Display.
        /// </summary>
        string _sOpenUrl = string.Empty;
        string _sOpenMode = string.Empty;
        public TPopActionOpenUrl()
        {
        }

        public string sOpenUrl
        {
            get { return _sOpenUrl; }
            set { _sOpenUrl = value;}
        }

        public string sOpenMode
        {
            get { return _sOpenMode; }
            set { _sOpenMode = value;}
        }

        public override void WriteTo(JceOutputStream _os)
        {
            // Here tag 1 carries sOpenMode. The MiniGameActionProto version puts sTitle at tag 1
            // and sOpenMode at tag 2, so a payload built by one class decodes into the wrong
            // fields of the other.
            _os.Write(sOpenUrl, 0);
            _os.Write(sOpenMode, 1);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            sOpenUrl = _is.Read(sOpenUrl, 0, true);
            // sOpenMode is read as optional. When tag 1 is absent, the value passed in is kept, so
            // the field stays as it was (empty on a new instance).
            sOpenMode = _is.Read(sOpenMode, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);

            _ds.Display(sOpenUrl, "sOpenUrl");
            _ds.Display(sOpenMode, "sOpenMode");
        }
    }

}
