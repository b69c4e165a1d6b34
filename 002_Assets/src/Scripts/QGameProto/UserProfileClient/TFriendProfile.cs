/*
 * Holds a friend's profile: an open ID string, a numeric account ID, a nickname, an icon URL, a
 * sex code, a zone ID, a province and a city. WriteTo emits the eight fields under tags 0 to 7,
 * and ReadFrom reads them back under the same tags in the same order, with each read passing true
 * as its third argument. The struct is nested inside TFriendProfileExt and is the element type of
 * TFriendsList, so changing its tags changes the encoded form of both. Display prints every field
 * by name.
 */
using System.Text;
using Wup.Jce;

namespace UserProfileClient
{
    public sealed class TFriendProfile : JceStruct
    {
        public TFriendProfile()
        {
        }

        /// <summary>
        /// String fields start as empty strings and numeric ones at zero, so an instance written
        /// before any assignment still has a value at each tag.
        /// </summary>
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
        private long _lUin = (long)0;
        public long lUin
        {
            get
            {
                return _lUin;
            }
            set
            {
                _lUin = value;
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
        private int _iZoneID = (int)0;
        public int iZoneID
        {
            get
            {
                return _iZoneID;
            }
            set
            {
                _iZoneID = value;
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
        /// The Write calls follow the tag numbers. A field's tag must be identical here and in
        /// ReadFrom for a written instance to read back into the same property.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(sOpenID, 0);
            _os.Write(lUin, 1);
            _os.Write(sNickName, 2);
            _os.Write(sIconUrl, 3);
            _os.Write(iSex, 4);
            _os.Write(iZoneID, 5);
            _os.Write(sProvice, 6);
            _os.Write(sCity, 7);
        }

        /// <summary>
        /// Each Read takes the field's current value to pick the typed overload and returns the
        /// decoded value, which replaces it.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            sOpenID = _is.Read(sOpenID, 0, true);
            lUin = _is.Read(lUin, 1, true);
            sNickName = _is.Read(sNickName, 2, true);
            sIconUrl = _is.Read(sIconUrl, 3, true);
            iSex = _is.Read(iSex, 4, true);
            iZoneID = _is.Read(iZoneID, 5, true);
            sProvice = _is.Read(sProvice, 6, true);
            sCity = _is.Read(sCity, 7, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(sOpenID, "sOpenID");
            _ds.Display(lUin, "lUin");
            _ds.Display(sNickName, "sNickName");
            _ds.Display(sIconUrl, "sIconUrl");
            _ds.Display(iSex, "iSex");
            _ds.Display(iZoneID, "iZoneID");
            _ds.Display(sProvice, "sProvice");
            _ds.Display(sCity, "sCity");
        }
    }
}
