/*
 * Holds an open-platform profile: open ID, nickname, icon URL, sex code, province, city and
 * signature. WriteTo emits the seven fields under tags 0 to 6, and ReadFrom reads them back under
 * the same tags in the same order. This struct is carried at tag 0 of TUserProfile. It has no
 * numeric account ID or zone ID, unlike TFriendProfile, so the shared fields have different tags:
 * the nickname is tag 1 here but tag 2 in TFriendProfile.
 */
using System.Text;
using Wup.Jce;

namespace UserProfileClient
{
    public sealed class TOpenPlatProfile : JceStruct
    {
        public TOpenPlatProfile()
        {
        }

        private string _sOpenID = string.Empty;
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
        private string _sNickName = string.Empty;
        public string sNickName
        {
            get
            {
                return _sNickName;
            }
            set
            {
                _sNickName = value;
            }
        }
        private string _sIconUrl = string.Empty;
        public string sIconUrl
        {
            get
            {
                return _sIconUrl;
            }
            set
            {
                _sIconUrl = value;
            }
        }
        private int _iSex = (int)0;
        public int iSex
        {
            get
            {
                return _iSex;
            }
            set
            {
                _iSex = value;
            }
        }
        private string _sProvice = string.Empty;
        public string sProvice
        {
            get
            {
                return _sProvice;
            }
            set
            {
                _sProvice = value;
            }
        }
        private string _sCity = string.Empty;
        public string sCity
        {
            get
            {
                return _sCity;
            }
            set
            {
                _sCity = value;
            }
        }
        /// <summary>
        /// This is the last field, at tag 6, and the only one read with false as the third
        /// argument.
        /// </summary>
        private string _sSignature = string.Empty;
        public string sSignature
        {
            get
            {
                return _sSignature;
            }
            set
            {
                _sSignature = value;
            }
        }

        /// <summary>
        /// Tags run 0 to 6 in declaration order, and each tag must stay the same in ReadFrom.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(sOpenID, 0);
            _os.Write(sNickName, 1);
            _os.Write(sIconUrl, 2);
            _os.Write(iSex, 3);
            _os.Write(sProvice, 4);
            _os.Write(sCity, 5);
            _os.Write(sSignature, 6);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Each Read takes the current value to select the typed overload. Before these reads
            // the strings are empty and the sex code is zero.
            sOpenID = _is.Read(sOpenID, 0, true);
            sNickName = _is.Read(sNickName, 1, true);
            sIconUrl = _is.Read(sIconUrl, 2, true);
            iSex = _is.Read(iSex, 3, true);
            sProvice = _is.Read(sProvice, 4, true);
            sCity = _is.Read(sCity, 5, true);
            sSignature = _is.Read(sSignature, 6, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(sOpenID, "sOpenID");
            _ds.Display(sNickName, "sNickName");
            _ds.Display(sIconUrl, "sIconUrl");
            _ds.Display(iSex, "iSex");
            _ds.Display(sProvice, "sProvice");
            _ds.Display(sCity, "sCity");
            _ds.Display(sSignature, "sSignature");
        }
    }
}
