/*
 * Holds one user's contact details (name, sex code, phone, email, address and a numeric account
 * ID) and moves them to and from a JCE stream. WriteTo emits the six fields under tags 0 to 5, and
 * ReadFrom reads them back under the same tags in the same order, so a tag must be changed in both
 * methods together. Every read passes true as its third argument. Display lists the fields by name
 * at the given indent level.
 */
using System.Text;
using Wup.Jce;

namespace ShopProto
{
    public sealed class TUserContactInfo : JceStruct
    {
        public TUserContactInfo()
        {
        }

        /// <summary>
        /// Every string field starts as an empty string rather than null, so a newly built instance
        /// already has a value for each tag that WriteTo writes.
        /// </summary>
        private string _strFullName = string.Empty;
        public string strFullName
        {
            get
            {
                return _strFullName;
            }
            set
            {
                _strFullName = value;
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
        private string _strPhone = string.Empty;
        public string strPhone
        {
            get
            {
                return _strPhone;
            }
            set
            {
                _strPhone = value;
            }
        }
        private string _strEmail = string.Empty;
        public string strEmail
        {
            get
            {
                return _strEmail;
            }
            set
            {
                _strEmail = value;
            }
        }
        private string _strAddress = string.Empty;
        public string strAddress
        {
            get
            {
                return _strAddress;
            }
            set
            {
                _strAddress = value;
            }
        }
        private long _uUserQQ = 0;
        public long uUserQQ
        {
            get
            {
                return _uUserQQ;
            }
            set
            {
                _uUserQQ = value;
            }
        }
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(strFullName, 0);
            _os.Write(iSex, 1);
            _os.Write(strPhone, 2);
            _os.Write(strEmail, 3);
            _os.Write(strAddress, 4);
            _os.Write(uUserQQ, 5);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Each Read call takes the field's current value, which selects the typed overload,
            // and its return value replaces the field.
            strFullName = _is.Read(strFullName, 0, true);
            iSex = _is.Read(iSex, 1, true);
            strPhone = _is.Read(strPhone, 2, true);
            strEmail = _is.Read(strEmail, 3, true);
            strAddress = _is.Read(strAddress, 4, true);
            uUserQQ = _is.Read(uUserQQ, 5, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(strFullName, "strFullName");
            _ds.Display(iSex, "iSex");
            _ds.Display(strPhone, "strPhone");
            _ds.Display(strEmail, "strEmail");
            _ds.Display(strAddress, "strAddress");
            _ds.Display(uUserQQ, "uUserQQ");
        }
    }
}
