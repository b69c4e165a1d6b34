/*
 * Declares the Jce structs for in-game jump actions: five single-int pop actions, a URL action
 * with a title and an open mode, and TAction, which pairs an action type with a raw byte buffer.
 * Every class writes its fields in ascending tag order from 0 and reads them back with the same
 * tags. Every read is required except the final sOpenMode of the URL action. The types hold no
 * shared state and do not reference each other. Any link between an iActionType value and a
 * particular pop-action struct is not expressed in these classes.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;
using MiniGameActionProto;

namespace MiniGameActionProto
{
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

        /// <summary>
        /// Each pop-action struct here encodes as one int at tag 0, so two of them holding the same
        /// number produce identical bytes. Jce carries no type name, so the receiver must know from
        /// context which struct it is reading.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iActId, 0);
        }

        public override void ReadFrom(JceInputStream _is)
        {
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
    /// 3.进入商城
    /// </summary>
    public sealed class TPopActionShop : JceStruct
    {
        /// <summary>
        /// TPopActionShop and TPopActionTask exist only in this namespace; the MiniGame namespace
        /// has no counterparts.
        /// </summary>
        int _iItemId = 0;
        public TPopActionShop()
        {
        }

        public int iItemId
        {
            get { return _iItemId; }
            set { _iItemId = value;}
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iItemId, 0);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            iItemId = _is.Read(iItemId, 0, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);

            _ds.Display(iItemId, "iItemId");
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
    /// 5.弹出任务
    /// </summary>
    public sealed class TPopActionTask : JceStruct
    {
        int _iTaskId = 0;
        public TPopActionTask()
        {
        }

        public int iTaskId
        {
            get { return _iTaskId; }
            set { _iTaskId = value;}
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iTaskId, 0);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            iTaskId = _is.Read(iTaskId, 0, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);

            _ds.Display(iTaskId, "iTaskId");
        }
    }

    /// <summary>
    /// 10.链接
    /// </summary>
    public sealed class TPopActionOpenUrl : JceStruct
    {
        /// <summary>
        /// All three strings start empty, so an unset title or mode still holds a string when
        /// written or displayed.
        /// </summary>
        string _sOpenUrl = string.Empty;
        string _sTitle = string.Empty;
        string _sOpenMode = string.Empty;
        public TPopActionOpenUrl()
        {
        }

        public string sOpenUrl
        {
            get { return _sOpenUrl; }
            set { _sOpenUrl = value;}
        }

        public string sTitle
        {
            get { return _sTitle; }
            set { _sTitle = value;}
        }

        public string sOpenMode
        {
            get { return _sOpenMode; }
            set { _sOpenMode = value;}
        }

        public override void WriteTo(JceOutputStream _os)
        {
            // The layout is 0 url, 1 title, 2 mode. The MiniGame namespace's OpenUrl uses tag 1
            // for the mode, so mixing the two would read a mode as a title.
            _os.Write(sOpenUrl, 0);
            _os.Write(sTitle, 1);
            _os.Write(sOpenMode, 2);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            sOpenUrl = _is.Read(sOpenUrl, 0, true);
            // sTitle is required while sOpenMode is optional. A sender must always supply tag 1
            // but may omit tag 2, in which case sOpenMode keeps the value it had before the read.
            sTitle = _is.Read(sTitle, 1, true);
            sOpenMode = _is.Read(sOpenMode, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);

            _ds.Display(sOpenUrl, "sOpenUrl");
            _ds.Display(sTitle, "sTitle");
            _ds.Display(sOpenMode, "sOpenMode");
        }
    }

    /// <summary>
    /// 消息跳转
    /// </summary>
    public sealed class TAction : JceStruct
    {
        /// <summary>
        /// Has no initializer, so it holds the C# default of 0 until it is set or read.
        /// </summary>
        int _iActionType;


        /// <summary>
        /// Raw bytes that this struct neither builds nor interprets; it only carries the list at
        /// tag 1.
        /// </summary>
        List<byte> _vecParamBuf = null;
        public TAction()
        {
        }

        public int iActionType
        {
            get { return _iActionType; }
            set { _iActionType = value; }
        }

        public List<byte> vecParamBuf
        {
            get
            {
                return _vecParamBuf;
            }
            set
            {
                _vecParamBuf = value;
            }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iActionType, 0);
            _os.Write(vecParamBuf, 1);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Both tags are required, so a TAction payload with no parameter buffer at tag 1 fails
            // to decode.
            iActionType = _is.Read(iActionType, 0, true);
            vecParamBuf = (List<byte>)_is.Read(vecParamBuf, 1, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);

            _ds.Display(iActionType, "iActionType");
            _ds.Display(vecParamBuf, "vecParamBuf");
        }
    }
}
