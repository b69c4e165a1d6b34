/*
 * Collects the parameters of a sit-down request, from zone, room, table and seat ids through table
 * key, password, sign-up data and group settings, and encodes them as Jce tags 0 to 22. WriteTo
 * and ReadFrom follow the property order exactly, one tag per property, and Display prints the
 * same sequence with hard-coded labels. Only tags 0 to 4, the zone, room, table, seat and mode
 * shorts, are required on read; tags 5 to 22 are optional and fall back to the current value when
 * absent. A new field would need an unused tag, 23 or higher, in all three methods.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;


namespace MiniGameClientProto
{
    /// <summary>
    /// 请求坐下
    /// </summary>
    public sealed class TMsgRequestSitDown : JceStruct
    {
        /// <summary>
        /// The five required shorts and nServerID default to 0; they are 16-bit, so int sources
        /// need an explicit cast.
        /// </summary>
        private short _nZoneID = (short)0;
        private short _nRoomID = (short)0;
        private short _nTableID = (short)0;
        private short _nSeatID = (short)0;
        private short _nMode = (short)0;
        /// <summary>
        /// nServerID holds tag 5, the first optional tag; when it is missing on decode the current
        /// value is kept.
        /// </summary>
        private short _nServerID = 0;
        /// <summary>
        /// String fields start as string.Empty, so on a fresh instance WriteTo has a non-null
        /// string for tags 6, 9, 15 and 17.
        /// </summary>
        private string _sTableKey = string.Empty;
        private int _iContestCfgTime = (int)0;
        private int _iUsrDefinedRuleId = (int)0;
        private string _sClientData = string.Empty;
        private int _iSignUpType = (int)0;
        /// <summary>
        /// bVip and bGameOpen are written as Jce booleans under tags 13 and 16 and default to
        /// false.
        /// </summary>
        private bool _bVip = false;
        /// <summary>
        /// lAnte is the only 64-bit field in this message, written under tag 14.
        /// </summary>
        private long _lAnte = 0L;
        private string _sTablePassword = string.Empty;
        private bool _bGameOpen = false;
        private string _sGameName = string.Empty;
        /// <summary>
        /// This and the four int fields after it take tags 18 to 22, following sGameName at tag 17;
        /// all default to 0.
        /// </summary>
        private int _iGameDurationTime = (int)0;
        private int _iGameCost = (int)0;
        private int _iGroupFund = (int)0;
        private int _iGameStartTime = (int)0;
        private int _iGroupId = (int)0;

        public TMsgRequestSitDown()
        {
        }

        public short nZoneID
        {
            get
            {
                return this._nZoneID;
            }
            set
            {
                this._nZoneID = value;
            }
        }

        public short nRoomID
        {
            get
            {
                return this._nRoomID;
            }
            set
            {
                this._nRoomID = value;
            }
        }

        public short nTableID
        {
            get
            {
                return this._nTableID;
            }
            set
            {
                this._nTableID = value;
            }
        }

        public short nSeatID
        {
            get
            {
                return this._nSeatID;
            }
            set
            {
                this._nSeatID = value;
            }
        }

        public short nMode
        {
            get
            {
                return this._nMode;
            }
            set
            {
                this._nMode = value;
            }
        }

        public short nServerID
        {
            get
            {
                return this._nServerID;
            }
            set
            {
                this._nServerID = value;
            }
        }

        public string sTableKey
        {
            get
            {
                return this._sTableKey;
            }
            set
            {
                this._sTableKey = value;
            }
        }

        public int iContestCfgTime
        {
            get
            {
                return this._iContestCfgTime;
            }
            set
            {
                this._iContestCfgTime = value;
            }
        }

        public int iUsrDefinedRuleId
        {
            get
            {
                return this._iUsrDefinedRuleId;
            }
            set
            {
                this._iUsrDefinedRuleId = value;
            }
        }

        public string sClientData
        {
            get
            {
                return this._sClientData;
            }
            set
            {
                this._sClientData = value;
            }
        }

        /// <summary>
        /// vecSignUpMeta and stMTTReqInfo are auto-properties with no initializer, so they are null
        /// until assigned; they take tags 10 and 11, between sClientData and iSignUpType.
        /// </summary>
        public List<byte> vecSignUpMeta { get; set; }

        /// <summary>
        /// Nested struct written through the JceStruct overload under tag 11 and read as optional.
        /// </summary>
        public TMTTSitDownReqInfo stMTTReqInfo { get; set; }

        public int iSignUpType
        {
            get
            {
                return this._iSignUpType;
            }
            set
            {
                this._iSignUpType = value;
            }
        }

        public bool bVip
        {
            get
            {
                return this._bVip;
            }
            set
            {
                this._bVip = value;
            }
        }

        /// <summary>
        /// Stored as a long, so a value above int range keeps its full size when encoded.
        /// </summary>
        public long lAnte
        {
            get
            {
                return this._lAnte;
            }
            set
            {
                this._lAnte = value;
            }
        }

        /// <summary>
        /// Written as a string under tag 15 exactly as set.
        /// </summary>
        public string sTablePassword
        {
            get
            {
                return this._sTablePassword;
            }
            set
            {
                this._sTablePassword = value;
            }
        }

        public bool bGameOpen
        {
            get
            {
                return this._bGameOpen;
            }
            set
            {
                this._bGameOpen = value;
            }
        }

        public string sGameName
        {
            get
            {
                return this._sGameName;
            }
            set
            {
                this._sGameName = value;
            }
        }

        public int iGameDurationTime
        {
            get
            {
                return this._iGameDurationTime;
            }
            set
            {
                this._iGameDurationTime = value;
            }
        }

        public int iGameCost
        {
            get
            {
                return this._iGameCost;
            }
            set
            {
                this._iGameCost = value;
            }
        }

        public int iGroupFund
        {
            get
            {
                return this._iGroupFund;
            }
            set
            {
                this._iGroupFund = value;
            }
        }

        public int iGameStartTime
        {
            get
            {
                return this._iGameStartTime;
            }
            set
            {
                this._iGameStartTime = value;
            }
        }

        public int iGroupId
        {
            get
            {
                return this._iGroupId;
            }
            set
            {
                this._iGroupId = value;
            }
        }

        /// <summary>
        /// One Write per property in ascending tag order 0 to 22; the casts on vecSignUpMeta and
        /// stMTTReqInfo pick the object and JceStruct overloads. Example: a fresh instance writes
        /// zeros for tags 0 to 5, empty strings for tags 6 and 9, and false for tag 13.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.nZoneID, 0);
            _os.Write(this.nRoomID, 1);
            _os.Write(this.nTableID, 2);
            _os.Write(this.nSeatID, 3);
            _os.Write(this.nMode, 4);
            _os.Write(this.nServerID, 5);
            _os.Write(this.sTableKey, 6);
            _os.Write(this.iContestCfgTime, 7);
            _os.Write(this.iUsrDefinedRuleId, 8);
            _os.Write(this.sClientData, 9);
            _os.Write((object)this.vecSignUpMeta, 10);
            _os.Write((JceStruct)this.stMTTReqInfo, 11);
            _os.Write(this.iSignUpType, 12);
            _os.Write(this.bVip, 13);
            _os.Write(this.lAnte, 14);
            _os.Write(this.sTablePassword, 15);
            _os.Write(this.bGameOpen, 16);
            _os.Write(this.sGameName, 17);
            _os.Write(this.iGameDurationTime, 18);
            _os.Write(this.iGameCost, 19);
            _os.Write(this.iGroupFund, 20);
            _os.Write(this.iGameStartTime, 21);
            _os.Write(this.iGroupId, 22);
        }

        /// <summary>
        /// Tags 0 to 4 are read as required; from nServerID on, each Read passes false with the
        /// current value, so an instance reused for decoding keeps its earlier values for any
        /// optional tag the payload omits.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.nZoneID = _is.Read(this.nZoneID, 0, true);
            this.nRoomID = _is.Read(this.nRoomID, 1, true);
            this.nTableID = _is.Read(this.nTableID, 2, true);
            this.nSeatID = _is.Read(this.nSeatID, 3, true);
            this.nMode = _is.Read(this.nMode, 4, true);
            this.nServerID = _is.Read(this.nServerID, 5, false);
            this.sTableKey = _is.Read(this.sTableKey, 6, false);
            this.iContestCfgTime = _is.Read(this.iContestCfgTime, 7, false);
            this.iUsrDefinedRuleId = _is.Read(this.iUsrDefinedRuleId, 8, false);
            this.sClientData = _is.Read(this.sClientData, 9, false);
            // The list and the nested struct are cast back to their property types after the
            // generic Read.
            this.vecSignUpMeta = (List<byte>)_is.Read<List<byte>>((object)this.vecSignUpMeta, 10, false);
            this.stMTTReqInfo = (TMTTSitDownReqInfo)_is.Read<TMTTSitDownReqInfo>((JceStruct)this.stMTTReqInfo, 11, false);
            this.iSignUpType = _is.Read(this.iSignUpType, 12, false);
            this.bVip = _is.Read(this.bVip, 13, false);
            this.lAnte = _is.Read(this.lAnte, 14, false);
            this.sTablePassword = _is.Read(this.sTablePassword, 15, false);
            this.bGameOpen = _is.Read(this.bGameOpen, 16, false);
            this.sGameName = _is.Read(this.sGameName, 17, false);
            this.iGameDurationTime = _is.Read(this.iGameDurationTime, 18, false);
            this.iGameCost = _is.Read(this.iGameCost, 19, false);
            this.iGroupFund = _is.Read(this.iGroupFund, 20, false);
            this.iGameStartTime = _is.Read(this.iGameStartTime, 21, false);
            this.iGroupId = _is.Read(this.iGroupId, 22, false);
        }

        /// <summary>
        /// Mirrors WriteTo's order; vecSignUpMeta is passed as IList&lt;byte&gt; to reach the list
        /// overload of Display.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
            jceDisplayer.Display(this.nZoneID, "nZoneID");
            jceDisplayer.Display(this.nRoomID, "nRoomID");
            jceDisplayer.Display(this.nTableID, "nTableID");
            jceDisplayer.Display(this.nSeatID, "nSeatID");
            jceDisplayer.Display(this.nMode, "nMode");
            jceDisplayer.Display(this.nServerID, "nServerID");
            jceDisplayer.Display(this.sTableKey, "sTableKey");
            jceDisplayer.Display(this.iContestCfgTime, "iContestCfgTime");
            jceDisplayer.Display(this.iUsrDefinedRuleId, "iUsrDefinedRuleId");
            jceDisplayer.Display(this.sClientData, "sClientData");
            jceDisplayer.Display<byte>((IList<byte>)this.vecSignUpMeta, "vecSignUpMeta");
            jceDisplayer.Display<TMTTSitDownReqInfo>(this.stMTTReqInfo, "stMTTReqInfo");
            jceDisplayer.Display(this.iSignUpType, "iSignUpType");
            jceDisplayer.Display(this.bVip, "bVip");
            jceDisplayer.Display(this.lAnte, "lAnte");
            jceDisplayer.Display(this.sTablePassword, "sTablePassword");
            jceDisplayer.Display(this.bGameOpen, "bGameOpen");
            jceDisplayer.Display(this.sGameName, "sGameName");
            jceDisplayer.Display(this.iGameDurationTime, "iGameDurationTime");
            jceDisplayer.Display(this.iGameCost, "iGameCost");
            jceDisplayer.Display(this.iGroupFund, "iGroupFund");
            jceDisplayer.Display(this.iGameStartTime, "iGameStartTime");
            jceDisplayer.Display(this.iGroupId, "iGroupId");
        }
    }
}
