/*
 * Packs a numeric user ID, a game ID and a nested contact-info struct into one JCE message.
 * WriteTo writes them under tags 0, 1 and 2, and ReadFrom reads them back under the same tags in
 * the same order. Display prints each field by name.
 */
using System.Text;
using Wup.Jce;

namespace ShopProto
{
    public sealed class TUpdateUserContactInfoReq : JceStruct
    {
        public TUpdateUserContactInfoReq()
        {
        }

        private long _uUin = (long)0;
        public long uUin
        {
            get
            {
                return _uUin;
            }
            set
            {
                _uUin = value;
            }
        }
        private int _iGameID = (int)0;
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
        /// <summary>
        /// Unlike the two numeric fields, this has no initializer, so it stays null until it is
        /// assigned or filled by ReadFrom.
        /// </summary>
        public TUserContactInfo stContactInfo { get; set; }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(uUin, 0);
            _os.Write(iGameID, 1);
            _os.Write(stContactInfo, 2);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            uUin = _is.Read(uUin, 0, true);
            iGameID = _is.Read(iGameID, 1, true);
            // Read returns an object for a nested struct, so the result is cast back to
            // TUserContactInfo.
            stContactInfo = (TUserContactInfo)_is.Read(stContactInfo, 2, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(uUin, "uUin");
            _ds.Display(iGameID, "iGameID");
            _ds.Display(stContactInfo, "stContactInfo");
        }
    }
}
