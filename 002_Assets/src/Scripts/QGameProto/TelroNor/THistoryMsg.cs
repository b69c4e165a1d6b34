/*
 * Describes one chat message: a type code, a sender ID, text, a nickname, a face-image URL and a
 * voice duration value. WriteTo writes the fields under tags 0 to 5 and ReadFrom reads them back
 * in the same order. This struct is the element type of the list in TChatList.
 */
using System.Text;
using Wup.Jce;

namespace TelroNor
{
    public sealed class THistoryMsg : JceStruct
    {
        public THistoryMsg()
        {
        }

        /// <summary>
        /// This auto-property has no explicit initializer, so it defaults to zero like the other
        /// numeric fields.
        /// </summary>
        public int mChatType { get; set; }
        private long _mUin = (long)0;
        public long mUin
        {
            get
            {
                return _mUin;
            }
            set
            {
                _mUin = value;
            }
        }
        private string _mMsg = string.Empty;
        public string mMsg
        {
            get
            {
                return _mMsg;
            }
            set
            {
                _mMsg = value;
            }
        }
        private string _mNickName = string.Empty;
        public string mNickName
        {
            get
            {
                return _mNickName;
            }
            set
            {
                _mNickName = value;
            }
        }
        private string _mFaceUrl = string.Empty;
        public string mFaceUrl
        {
            get
            {
                return _mFaceUrl;
            }
            set
            {
                _mFaceUrl = value;
            }
        }
        /// <summary>
        /// Written at tag 5 after the four earlier fields. ReadFrom reads it with false as the
        /// third argument, the only such read in this struct.
        /// </summary>
        private int _iVoiceDarution = (int)0;
        public int iVoiceDarution
        {
            get
            {
                return _iVoiceDarution;
            }
            set
            {
                _iVoiceDarution = value;
            }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(mChatType, 0);
            _os.Write(mUin, 1);
            _os.Write(mMsg, 2);
            _os.Write(mNickName, 3);
            _os.Write(mFaceUrl, 4);
            _os.Write(iVoiceDarution, 5);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Reads run in tag order 0 to 5, matching WriteTo, and each returned value overwrites
            // its field.
            mChatType = _is.Read(mChatType, 0, true);
            mUin = _is.Read(mUin, 1, true);
            mMsg = _is.Read(mMsg, 2, true);
            mNickName = _is.Read(mNickName, 3, true);
            mFaceUrl = _is.Read(mFaceUrl, 4, true);
            iVoiceDarution = _is.Read(iVoiceDarution, 5, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(mChatType, "mChatType");
            _ds.Display(mUin, "mUin");
            _ds.Display(mMsg, "mMsg");
            _ds.Display(mNickName, "mNickName");
            _ds.Display(mFaceUrl, "mFaceUrl");
        }
    }
}
