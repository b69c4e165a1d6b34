/*
 * Builds a table message request from iDstUin, the strMsg text, iMsgType, iMsgLength, strMsgId and
 * strUinNick, encoded as Jce tags 0 to 5. Only tags 0 and 1, iDstUin and strMsg, are required on
 * read; the other four are optional. WriteTo, ReadFrom and Display keep one order that matches the
 * field declarations.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameClientProto
{
    /// <summary>
    /// 在线聊天发包
    /// </summary>
    public sealed class TMsgRequestTalkOnTable : JceStruct
    {
        /// <summary>
        /// iDstUin is a 32-bit int, so it holds only int-range values under tag 0.
        /// </summary>
        private int _iDstUin = (int)0;
        private string _strMsg = string.Empty;
        private int _iMsgType = (int)0;
        /// <summary>
        /// iMsgLength is not computed from strMsg anywhere in this class; it is written as the
        /// caller set it. For example, setting strMsg to "hi" leaves iMsgLength at 0 unless it is
        /// assigned too.
        /// </summary>
        private int _iMsgLength = (int)0;
        /// <summary>
        /// strMsgId and strUinNick default to string.Empty and are written as empty strings if
        /// never set.
        /// </summary>
        private string _strMsgId = string.Empty;
        private string _strUinNick = string.Empty;

        public TMsgRequestTalkOnTable()
        {
        }

        public int iDstUin
        {
            get
            {
                return this._iDstUin;
            }
            set
            {
                this._iDstUin = value;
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

        public int iMsgType
        {
            get
            {
                return this._iMsgType;
            }
            set
            {
                this._iMsgType = value;
            }
        }

        public int iMsgLength
        {
            get
            {
                return this._iMsgLength;
            }
            set
            {
                this._iMsgLength = value;
            }
        }

        public string strMsgId
        {
            get
            {
                return this._strMsgId;
            }
            set
            {
                this._strMsgId = value;
            }
        }

        public string strUinNick
        {
            get
            {
                return this._strUinNick;
            }
            set
            {
                this._strUinNick = value;
            }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iDstUin, 0);
            _os.Write(this.strMsg, 1);
            _os.Write(this.iMsgType, 2);
            _os.Write(this.iMsgLength, 3);
            _os.Write(this.strMsgId, 4);
            _os.Write(this.strUinNick, 5);
        }

        /// <summary>
        /// Tags 0 and 1 are required; tags 2 to 5 pass false and fall back to the current values
        /// when absent.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.iDstUin = _is.Read(this.iDstUin, 0, true);
            this.strMsg = _is.Read(this.strMsg, 1, true);
            this.iMsgType = _is.Read(this.iMsgType, 2, false);
            this.iMsgLength = _is.Read(this.iMsgLength, 3, false);
            this.strMsgId = _is.Read(this.strMsgId, 4, false);
            this.strUinNick = _is.Read(this.strUinNick, 5, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
            jceDisplayer.Display(this.iDstUin, "iDstUin");
            jceDisplayer.Display(this.strMsg, "strMsg");
            jceDisplayer.Display(this.iMsgType, "iMsgType");
            jceDisplayer.Display(this.iMsgLength, "iMsgLength");
            jceDisplayer.Display(this.strMsgId, "strMsgId");
            jceDisplayer.Display(this.strUinNick, "strUinNick");
        }
    }
}
