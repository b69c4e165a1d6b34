/*
 * Holds the fields of a login request and converts them to and from the Jce tagged binary format.
 * WriteTo emits every field under a fixed numeric tag from 0 to 22, ReadFrom restores them by the
 * same tags, and Display prints them as labelled text in that tag order. Tags 0 to 6 are read as
 * required and tags 7 to 22 as optional, so a payload needs only the first seven to decode. Tag
 * numbers, not the order the fields are declared in, define the wire layout, so all three methods
 * have to change together when a field is added or renumbered.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;


namespace MiniGameClientProto
{
    /// <summary>
    /// 登录
    /// </summary>
    public sealed class TMsgRequestLogin : JceStruct
    {
        /// <summary>
        /// Scalar and string backing fields start at 0 or string.Empty, so a fresh instance writes
        /// defined values for them; the list and nested-struct properties further down are
        /// auto-properties with no initializer and start null.
        /// </summary>
        private short _nGameID = 0;
        private int _iClientFeature = 0;
        private int _iGameVersion = 0;
        private int _iHallVersion = 0;
        /// <summary>
        /// iUserType and iMobileType are shorts at tags 5 and 6, the last two tags that ReadFrom
        /// requires.
        /// </summary>
        private short _iUserType = 0;
        private short _iMobileType = 0;
        /// <summary>
        /// The only non-zero default: WriteTo sends 2052 under tag 8 unless the caller sets
        /// iClientLang, and ReadFrom passes the current value, 2052 on a fresh instance, to Read as
        /// the fallback for a missing tag 8.
        /// </summary>
        private int _iClientLang = 2052;
        /// <summary>
        /// Declared here but written under tag 14, after stQRCodeLogin; declaration order has no
        /// effect on the encoding.
        /// </summary>
        private string _sSubChannel = string.Empty;
        /// <summary>
        /// Declared after the language and sub-channel fields, yet encoded under tag 7, ahead of
        /// iClientLang at tag 8.
        /// </summary>
        private int _iGameFeature = 0;
        private int _iLoginType = 0;
        private string _sMacAddr = string.Empty;
        private string _sIMEI = string.Empty;
        private int _iClientSupport = 0;
        private short _shReLoginFlag = 0;
        private string _sConnVip = string.Empty;
        private int _iLoginMode = 0;

        public TMsgRequestLogin()
        {
        }

        public short nGameID
        {
            get
            {
                return this._nGameID;
            }
            set
            {
                this._nGameID = value;
            }
        }

        /// <summary>
        /// Byte list at tag 1, read as required; it has no initializer, so it is null until
        /// assigned or decoded.
        /// </summary>
        public List<byte> vecPwdHash2 { get; set; }

        public int iClientFeature
        {
            get
            {
                return this._iClientFeature;
            }
            set
            {
                this._iClientFeature = value;
            }
        }

        /// <summary>
        /// 游戏的版本号
        /// </summary>
        public int iGameVersion
        {
            get
            {
                return this._iGameVersion;
            }
            set
            {
                this._iGameVersion = value;
            }
        }

        public int iHallVersion
        {
            get
            {
                return this._iHallVersion;
            }
            set
            {
                this._iHallVersion = value;
            }
        }

        public short iUserType
        {
            get
            {
                return this._iUserType;
            }
            set
            {
                this._iUserType = value;
            }
        }

        public short iMobileType
        {
            get
            {
                return this._iMobileType;
            }
            set
            {
                this._iMobileType = value;
            }
        }

        public int iClientLang
        {
            get
            {
                return this._iClientLang;
            }
            set
            {
                this._iClientLang = value;
            }
        }

        public string sSubChannel
        {
            get
            {
                return this._sSubChannel;
            }
            set
            {
                this._sSubChannel = value;
            }
        }

        public int iGameFeature
        {
            get
            {
                return this._iGameFeature;
            }
            set
            {
                this._iGameFeature = value;
            }
        }

        public int iLoginType
        {
            get
            {
                return this._iLoginType;
            }
            set
            {
                this._iLoginType = value;
            }
        }

        /// <summary>
        /// Nested struct at tag 10, optional on read; like stMSFLoginInfo, stQRCodeLogin,
        /// sOpenLoginInfo and stPhoneDetail it has no initializer and starts null.
        /// </summary>
        public TLoginSignInfo stTLoginSignInfo { get; set; }

        public TMSFLoginInfo stMSFLoginInfo { get; set; }

        public string sMacAddr
        {
            get
            {
                return this._sMacAddr;
            }
            set
            {
                this._sMacAddr = value;
            }
        }

        public string sIMEI
        {
            get
            {
                return this._sIMEI;
            }
            set
            {
                this._sIMEI = value;
            }
        }

        public int iClientSupport
        {
            get
            {
                return this._iClientSupport;
            }
            set
            {
                this._iClientSupport = value;
            }
        }

        /// <summary>
        /// Written under tag 17, after sIMEI, not beside the other nested structs at tags 10, 11
        /// and 13.
        /// </summary>
        public TOpenFlatFormLoginInfo sOpenLoginInfo { get; set; }

        public TQRCodeLoginInfo stQRCodeLogin { get; set; }

        public short shReLoginFlag
        {
            get
            {
                return this._shReLoginFlag;
            }
            set
            {
                this._shReLoginFlag = value;
            }
        }

        public string sConnVip
        {
            get
            {
                return this._sConnVip;
            }
            set
            {
                this._sConnVip = value;
            }
        }

        public int iLoginMode
        {
            get
            {
                return this._iLoginMode;
            }
            set
            {
                this._iLoginMode = value;
            }
        }

        public TMobilePhoneInfo stPhoneDetail { get; set; }

        public List<byte> vecAndroidSimulatorInfo { get; set; }

        /// <summary>
        /// Writes each field with its tag in ascending order, 0 through 22. The (object) casts on
        /// the byte lists and the (JceStruct) casts on the nested structs pick those Write
        /// overloads at compile time. ReadFrom relies on the same tag numbers, so a tag changed
        /// here must change there too.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.nGameID, 0);
            _os.Write((object)this.vecPwdHash2, 1);
            _os.Write(this.iClientFeature, 2);
            _os.Write(this.iGameVersion, 3);
            _os.Write(this.iHallVersion, 4);
            _os.Write(this.iUserType, 5);
            _os.Write(this.iMobileType, 6);
            // Example with a default instance: tag 7 carries 0 for iGameFeature and tag 8 carries
            // 2052 for iClientLang, even though iClientLang is declared before iGameFeature.
            _os.Write(this.iGameFeature, 7);
            _os.Write(this.iClientLang, 8);
            _os.Write(this.iLoginType, 9);
            _os.Write((JceStruct)this.stTLoginSignInfo, 10);
            _os.Write((JceStruct)this.stMSFLoginInfo, 11);
            _os.Write(this.iClientSupport, 12);
            _os.Write((JceStruct)this.stQRCodeLogin, 13);
            _os.Write(this.sSubChannel, 14);
            _os.Write(this.sMacAddr, 15);
            _os.Write(this.sIMEI, 16);
            _os.Write((JceStruct)this.sOpenLoginInfo, 17);
            _os.Write((JceStruct)this.stPhoneDetail, 18);
            _os.Write(this.shReLoginFlag, 19);
            _os.Write(this.sConnVip, 20);
            _os.Write(this.iLoginMode, 21);
            _os.Write((object)this.vecAndroidSimulatorInfo, 22);
        }

        /// <summary>
        /// Decodes into this instance, passing each current value to Read as the fallback and a
        /// flag that is true for tags 0 to 6 and false for the rest. An instance that already holds
        /// data and is reused for decoding therefore keeps its old values for any optional tag the
        /// payload leaves out.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.nGameID = _is.Read(this.nGameID, 0, true);
            this.vecPwdHash2 = (List<byte>)_is.Read<List<byte>>((object)this.vecPwdHash2, 1, true);
            this.iClientFeature = _is.Read(this.iClientFeature, 2, true);
            this.iGameVersion = _is.Read(this.iGameVersion, 3, true);
            this.iHallVersion = _is.Read(this.iHallVersion, 4, true);
            this.iUserType = _is.Read(this.iUserType, 5, true);
            this.iMobileType = _is.Read(this.iMobileType, 6, true);
            // From tag 7 onward every read passes false, so a payload that stops after tag 6 still
            // decodes and the later fields keep their current values.
            this.iGameFeature = _is.Read(this.iGameFeature, 7, false);
            this.iClientLang = _is.Read(this.iClientLang, 8, false);
            this.iLoginType = _is.Read(this.iLoginType, 9, false);
            this.stTLoginSignInfo = (TLoginSignInfo)_is.Read<TLoginSignInfo>((JceStruct)this.stTLoginSignInfo, 10, false);
            this.stMSFLoginInfo = (TMSFLoginInfo)_is.Read<TMSFLoginInfo>((JceStruct)this.stMSFLoginInfo, 11, false);
            this.iClientSupport = _is.Read(this.iClientSupport, 12, false);
            this.stQRCodeLogin = (TQRCodeLoginInfo)_is.Read<TQRCodeLoginInfo>((JceStruct)this.stQRCodeLogin, 13, false);
            this.sSubChannel = _is.Read(this.sSubChannel, 14, false);
            this.sMacAddr = _is.Read(this.sMacAddr, 15, false);
            this.sIMEI = _is.Read(this.sIMEI, 16, false);
            this.sOpenLoginInfo = (TOpenFlatFormLoginInfo)_is.Read<TOpenFlatFormLoginInfo>((JceStruct)this.sOpenLoginInfo, 17, false);
            this.stPhoneDetail = (TMobilePhoneInfo)_is.Read<TMobilePhoneInfo>((JceStruct)this.stPhoneDetail, 18, false);
            this.shReLoginFlag = _is.Read(this.shReLoginFlag, 19, false);
            this.sConnVip = _is.Read(this.sConnVip, 20, false);
            this.iLoginMode = _is.Read(this.iLoginMode, 21, false);
            this.vecAndroidSimulatorInfo = (List<byte>)_is.Read<List<byte>>((object)this.vecAndroidSimulatorInfo, 22, false);
        }

        /// <summary>
        /// Appends one labelled entry per field to _os at nesting level _level through
        /// JceDisplayer, in the same tag order as WriteTo. The label strings are hard-coded, so
        /// renaming a property does not change the printed text.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
            jceDisplayer.Display(this.nGameID, "nGameID");
            // Byte lists are passed as IList<byte> so the list overload of Display is used.
            jceDisplayer.Display<byte>((IList<byte>)this.vecPwdHash2, "vecPwdHash2");
            jceDisplayer.Display(this.iClientFeature, "iClientFeature");
            jceDisplayer.Display(this.iGameVersion, "iGameVersion");
            jceDisplayer.Display(this.iHallVersion, "iHallVersion");
            jceDisplayer.Display(this.iUserType, "iUserType");
            jceDisplayer.Display(this.iMobileType, "iMobileType");
            jceDisplayer.Display(this.iGameFeature, "iGameFeature");
            jceDisplayer.Display(this.iClientLang, "iClientLang");
            jceDisplayer.Display(this.iLoginType, "iLoginType");
            jceDisplayer.Display<TLoginSignInfo>(this.stTLoginSignInfo, "stTLoginSignInfo");
            jceDisplayer.Display<TMSFLoginInfo>(this.stMSFLoginInfo, "stMSFLoginInfo");
            jceDisplayer.Display(this.iClientSupport, "iClientSupport");
            jceDisplayer.Display<TQRCodeLoginInfo>(this.stQRCodeLogin, "stQRCodeLogin");
            jceDisplayer.Display(this.sSubChannel, "sSubChannel");
            jceDisplayer.Display(this.sMacAddr, "sMacAddr");
            jceDisplayer.Display(this.sIMEI, "sIMEI");
            jceDisplayer.Display<TOpenFlatFormLoginInfo>(this.sOpenLoginInfo, "sOpenLoginInfo");
            jceDisplayer.Display<TMobilePhoneInfo>(this.stPhoneDetail, "stPhoneDetail");
            jceDisplayer.Display(this.shReLoginFlag, "shReLoginFlag");
            jceDisplayer.Display(this.sConnVip, "sConnVip");
            jceDisplayer.Display(this.iLoginMode, "iLoginMode");
            jceDisplayer.Display<byte>((IList<byte>)this.vecAndroidSimulatorInfo, "vecAndroidSimulatorInfo");
        }
    }
}
