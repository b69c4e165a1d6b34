/*
 * Declares a set of message structures that extend JceStruct. Each holds plain values, lists and
 * nested JceStruct objects behind properties. Every type keeps the same contract: WriteTo puts
 * each value into a JceOutputStream under a fixed numeric tag, ReadFrom pulls the values back from
 * a JceInputStream by those same tags, and Display appends a labeled dump to a StringBuilder. The
 * tag numbers are the shared wire layout, so a value must use the same tag in WriteTo and
 * ReadFrom. In ReadFrom, tags flagged true are required and tags flagged false are optional, and
 * in every type the optional tags come after all the required ones. Several types here are reused
 * as list elements by others: TShareRecord inside TShareInfoList, TSNGRankInfo inside TSNGEVFinish
 * and TSNGEVRankInfo, and TSNGPlayerRankInfo inside TSNGEVOut and TSNGEVFinish.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;
using MiniGameClientProto;

namespace MiniGameClientProto
{
    /// <summary>
    /// Groups four numeric values at tags 0–3, a nested TPlayerInfo at tag 4, a byte list at tag 5
    /// and a TPlayerItemList at tag 6. Only tag 6 may be absent when decoding; every other tag is
    /// required.
    /// </summary>
    public sealed class TRoomEvent : JceStruct
    {
        private short _nEventID;
        private int _iEvnetSeq;
        private short _nTableID;
        private short _nSeatID;
        /// <summary>
        /// The constructor sets nothing, so stActPlayer, vecOptValue and stItemInfo are null on a
        /// new instance until a setter or ReadFrom fills them. The four value fields start at 0.
        /// </summary>
        public TRoomEvent()
        {
        }

        public short nEventID
        {
            get
            {
                return _nEventID;
            }
            set
            {
                _nEventID = value;
            }
        }

        public int iEvnetSeq
        {
            get
            {
                return _iEvnetSeq;
            }
            set
            {
                _iEvnetSeq = value;
            }
        }

        public short nTableID
        {
            get
            {
                return _nTableID;
            }
            set
            {
                _nTableID = value;
            }
        }

        public short nSeatID
        {
            get
            {
                return _nSeatID;
            }
            set
            {
                _nSeatID = value;
            }
        }

        /// <summary>
        /// A nested struct that travels at tag 4. Its own WriteTo and ReadFrom define the bytes
        /// inside that tag, so a change to TPlayerInfo changes this message's layout as well.
        /// </summary>
        public TPlayerInfo stActPlayer
        {
            get;
            set;
        }

        /// <summary>
        /// A list of raw bytes at tag 5. In WriteTo it is cast to object, which selects the general
        /// object overload of Write instead of a scalar one.
        /// </summary>
        public List<byte> vecOptValue
        {
            get;
            set;
        }

        /// <summary>
        /// The only optional value in this type, at tag 6. A decoded instance can still hold null
        /// here when the incoming payload left the tag out.
        /// </summary>
        public TPlayerItemList stItemInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Writes all seven values in ascending tag order, 0 through 6. Readers match on the tag
        /// numbers, not on the property names. Renumbering a tag here without the same change in
        /// ReadFrom, and on the other side of the connection, breaks decoding.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(nEventID, 0);
            _os.Write(iEvnetSeq, 1);
            _os.Write(nTableID, 2);
            _os.Write(nSeatID, 3);
            // The casts choose which Write overload runs. The two nested values go through the
            // JceStruct overload, and the byte list goes through the object overload.
            _os.Write((JceStruct)stActPlayer, 4);
            _os.Write((object)vecOptValue, 5);
            _os.Write((JceStruct)stItemInfo, 6);
        }

        /// <summary>
        /// Reads the tags in the same ascending order that WriteTo emits them. Each Read receives
        /// the current property value and the result is assigned back, so the call overwrites every
        /// required value on a reused instance. A tag that is missing while flagged true makes the
        /// stream report an error rather than return a value.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            nEventID = _is.Read(nEventID, 0, true);
            iEvnetSeq = _is.Read(iEvnetSeq, 1, true);
            nTableID = _is.Read(nTableID, 2, true);
            nSeatID = _is.Read(nSeatID, 3, true);
            // The generic Read calls take a type argument that tells the stream what to build for
            // a nested struct or list. The result is cast back to the property's type before it is
            // stored.
            stActPlayer = (TPlayerInfo)_is.Read<TPlayerInfo>(stActPlayer, 4, true);
            vecOptValue = (List<byte>)_is.Read<List<byte>>(vecOptValue, 5, true);
            // Flagged false, so a payload without tag 6 still decodes. In that case stItemInfo
            // keeps the value passed in, which is null on a fresh instance.
            stItemInfo = (TPlayerItemList)_is.Read<TPlayerItemList>(stItemInfo, 6, false);
        }

        /// <summary>
        /// Appends one labeled entry per value, in tag order. _level is handed to JceDisplayer as
        /// the nesting depth. The generic overloads dump the nested structs and the byte list.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(nEventID, "nEventID");
            _ds.Display(iEvnetSeq, "iEvnetSeq");
            _ds.Display(nTableID, "nTableID");
            _ds.Display(nSeatID, "nSeatID");
            _ds.Display<TPlayerInfo>(stActPlayer, "stActPlayer");
            _ds.Display<byte>(vecOptValue, "vecOptValue");
            _ds.Display<TPlayerItemList>(stItemInfo, "stItemInfo");
        }

    }

    /// <summary>
    /// Holds a short room number at tag 0, a name string at tag 1 and an int count at tag 2. All
    /// three are required on decode.
    /// </summary>
    public sealed class TRoomInfo : JceStruct
    {

        private short _nRoomID;

        /// <summary>
        /// Starts as an empty string, so a new TRoomInfo has a non-null name before any ReadFrom
        /// call.
        /// </summary>
        private string _strRoomName = string.Empty;

        private int _iPlayerNumOfRoom;

        public TRoomInfo()
        {
        }

        public short nRoomID
        {
            get
            {
                return _nRoomID;
            }
            set
            {
                _nRoomID = value;
            }
        }

        public string strRoomName
        {
            get
            {
                return _strRoomName;
            }
            set
            {
                _strRoomName = value;
            }
        }

        public int iPlayerNumOfRoom
        {
            get
            {
                return _iPlayerNumOfRoom;
            }
            set
            {
                _iPlayerNumOfRoom = value;
            }
        }

        /// <summary>
        /// Writes the three values in tag order 0, 1, 2, matching the order ReadFrom expects.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(nRoomID, 0);
            _os.Write(strRoomName, 1);
            _os.Write(iPlayerNumOfRoom, 2);
        }

        /// <summary>
        /// All three tags are flagged true, so there is no default a decoded TRoomInfo can fall
        /// back on; each value must be present in the payload.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            nRoomID = _is.Read(nRoomID, 0, true);
            strRoomName = _is.Read(strRoomName, 1, true);
            iPlayerNumOfRoom = _is.Read(iPlayerNumOfRoom, 2, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(nRoomID, "nRoomID");
            _ds.Display(strRoomName, "strRoomName");
            _ds.Display(iPlayerNumOfRoom, "iPlayerNumOfRoom");
        }

    }
    /// <summary>
    /// A wrapper whose only content is a required list of TShareRecord at tag 0. Each element is
    /// laid out as TShareRecord defines.
    /// </summary>
    public sealed class TShareInfoList : JceStruct
    {

        public TShareInfoList()
        {
        }

        /// <summary>
        /// An auto-property, so it is null on a new instance until it is set or decoded.
        /// </summary>
        public List<TShareRecord> vecShareInfo
        {
            get;
            set;
        }

        public override void WriteTo(JceOutputStream _os)
        {
            // The cast to object selects the general Write overload for the list.
            _os.Write((object)vecShareInfo, 0);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Tag 0 is required. The decoded list replaces whatever list the property held before.
            vecShareInfo = (List<TShareRecord>)_is.Read<List<TShareRecord>>(vecShareInfo, 0, true);
        }

        /// <summary>
        /// Dumps the list through the generic overload, one TShareRecord entry after another at the
        /// given _level.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display<TShareRecord>(vecShareInfo, "vecShareInfo");
        }

    }

    /// <summary>
    /// Holds a file name string at tag 0, a 64-bit time value at tag 1 and a url string at tag 2.
    /// All three are required.
    /// </summary>
    public sealed class TShareRecord : JceStruct
    {
        /// <summary>
        /// This and _url start as empty strings, so Display on a new record prints empty text
        /// rather than nulls.
        /// </summary>
        private string _fileName = string.Empty;

        /// <summary>
        /// Kept as long, so the Read call at tag 1 picks the long overload and the full 64-bit
        /// value comes back.
        /// </summary>
        private long _time;

        private string _url = string.Empty;

        public TShareRecord()
        {
        }

        public string fileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                _fileName = value;
            }
        }

        public long time
        {
            get
            {
                return _time;
            }
            set
            {
                _time = value;
            }
        }

        public string url
        {
            get
            {
                return _url;
            }
            set
            {
                _url = value;
            }
        }

        /// <summary>
        /// Writes fileName, time and url at tags 0, 1, 2, in the same order ReadFrom reads them.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(fileName, 0);
            _os.Write(time, 1);
            _os.Write(url, 2);
        }

        /// <summary>
        /// Every tag is flagged true, so all three values must appear in an incoming payload.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            fileName = _is.Read(fileName, 0, true);
            time = _is.Read(time, 1, true);
            url = _is.Read(url, 2, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(fileName, "fileName");
            _ds.Display(time, "time");
            _ds.Display(url, "url");
        }

    }

    /// <summary>
    /// Holds fifteen tagged values. Tags 0–9 are required on decode and tags 10–14 are optional. A
    /// payload that ends after the vecReward list at tag 9 therefore still decodes into a usable
    /// instance.
    /// </summary>
    public sealed class TSngZoneInfo : JceStruct
    {

        private int _iAreaId;

        private int _iGameId;

        private int _iMaxUserNum;

        /// <summary>
        /// Starts as an empty string, unlike _strGameType and _strRBlindGradient below.
        /// </summary>
        private string _strRuleDesc = string.Empty;

        private int _iChipCount;

        private int _iTicketCount;

        private int _iCommission;

        private int _iMinCoinLimit;

        private int _iMaxCoinLimit;

        private int _iTicketsLevel;

        private int _iTicketsNum;

        /// <summary>
        /// Has no initializer, so this field and _strRBlindGradient start as null. When tags 12 and
        /// 14 are absent, ReadFrom keeps that null on a fresh instance.
        /// </summary>
        private string _strGameType;

        private int _iRBlindInterval;

        private string _strRBlindGradient;

        public TSngZoneInfo()
        {
        }

        public int iAreaId
        {
            get
            {
                return _iAreaId;
            }
            set
            {
                _iAreaId = value;
            }
        }

        public int iGameId
        {
            get
            {
                return _iGameId;
            }
            set
            {
                _iGameId = value;
            }
        }

        public int iMaxUserNum
        {
            get
            {
                return _iMaxUserNum;
            }
            set
            {
                _iMaxUserNum = value;
            }
        }

        public string strRuleDesc
        {
            get
            {
                return _strRuleDesc;
            }
            set
            {
                _strRuleDesc = value;
            }
        }

        public int iChipCount
        {
            get
            {
                return _iChipCount;
            }
            set
            {
                _iChipCount = value;
            }
        }

        public int iTicketCount
        {
            get
            {
                return _iTicketCount;
            }
            set
            {
                _iTicketCount = value;
            }
        }

        public int iCommission
        {
            get
            {
                return _iCommission;
            }
            set
            {
                _iCommission = value;
            }
        }

        public int iMinCoinLimit
        {
            get
            {
                return _iMinCoinLimit;
            }
            set
            {
                _iMinCoinLimit = value;
            }
        }

        public int iMaxCoinLimit
        {
            get
            {
                return _iMaxCoinLimit;
            }
            set
            {
                _iMaxCoinLimit = value;
            }
        }

        /// <summary>
        /// An auto-property that is null until assigned or read from tag 9. It sits between the
        /// coin limits and the ticket values in tag order, not at the end.
        /// </summary>
        public List<TRewardInfo> vecReward
        {
            get;
            set;
        }

        public int iTicketsLevel
        {
            get
            {
                return _iTicketsLevel;
            }
            set
            {
                _iTicketsLevel = value;
            }
        }

        public int iTicketsNum
        {
            get
            {
                return _iTicketsNum;
            }
            set
            {
                _iTicketsNum = value;
            }
        }

        public string strGameType
        {
            get
            {
                return _strGameType;
            }
            set
            {
                _strGameType = value;
            }
        }

        public int iRBlindInterval
        {
            get
            {
                return _iRBlindInterval;
            }
            set
            {
                _iRBlindInterval = value;
            }
        }

        public string strRBlindGradient
        {
            get
            {
                return _strRBlindGradient;
            }
            set
            {
                _strRBlindGradient = value;
            }
        }

        /// <summary>
        /// Writes all fifteen values in ascending tag order, including the optional tags 10–14.
        /// Every payload this method produces therefore carries the full set.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iAreaId, 0);
            _os.Write(iGameId, 1);
            _os.Write(iMaxUserNum, 2);
            _os.Write(strRuleDesc, 3);
            _os.Write(iChipCount, 4);
            _os.Write(iTicketCount, 5);
            _os.Write(iCommission, 6);
            _os.Write(iMinCoinLimit, 7);
            _os.Write(iMaxCoinLimit, 8);
            // The cast to object routes the reward list to the general Write overload.
            _os.Write((object)vecReward, 9);
            _os.Write(iTicketsLevel, 10);
            _os.Write(iTicketsNum, 11);
            _os.Write(strGameType, 12);
            _os.Write(iRBlindInterval, 13);
            _os.Write(strRBlindGradient, 14);
        }

        /// <summary>
        /// Tags 0 through 9 must be present. From tag 10 on the flag is false, and a missing tag
        /// leaves the value passed in. On a fresh instance, that leaves iTicketsLevel, iTicketsNum
        /// and iRBlindInterval at 0 and the two strings at null.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            iAreaId = _is.Read(iAreaId, 0, true);
            iGameId = _is.Read(iGameId, 1, true);
            iMaxUserNum = _is.Read(iMaxUserNum, 2, true);
            strRuleDesc = _is.Read(strRuleDesc, 3, true);
            iChipCount = _is.Read(iChipCount, 4, true);
            iTicketCount = _is.Read(iTicketCount, 5, true);
            iCommission = _is.Read(iCommission, 6, true);
            iMinCoinLimit = _is.Read(iMinCoinLimit, 7, true);
            iMaxCoinLimit = _is.Read(iMaxCoinLimit, 8, true);
            vecReward = (List<TRewardInfo>)_is.Read<List<TRewardInfo>>(vecReward, 9, true);
            // The first optional tag. Every later tag is also optional, which keeps the required
            // tags as one unbroken run, 0–9.
            iTicketsLevel = _is.Read(iTicketsLevel, 10, false);
            iTicketsNum = _is.Read(iTicketsNum, 11, false);
            strGameType = _is.Read(strGameType, 12, false);
            iRBlindInterval = _is.Read(iRBlindInterval, 13, false);
            strRBlindGradient = _is.Read(strRBlindGradient, 14, false);
        }

        /// <summary>
        /// Lists the values in tag order, each labeled with its property name. The reward list goes
        /// through the generic overload.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(iAreaId, "iAreaId");
            _ds.Display(iGameId, "iGameId");
            _ds.Display(iMaxUserNum, "iMaxUserNum");
            _ds.Display(strRuleDesc, "strRuleDesc");
            _ds.Display(iChipCount, "iChipCount");
            _ds.Display(iTicketCount, "iTicketCount");
            _ds.Display(iCommission, "iCommission");
            _ds.Display(iMinCoinLimit, "iMinCoinLimit");
            _ds.Display(iMaxCoinLimit, "iMaxCoinLimit");
            _ds.Display<TRewardInfo>(vecReward, "vecReward");
            _ds.Display(iTicketsLevel, "iTicketsLevel");
            _ds.Display(iTicketsNum, "iTicketsNum");
            _ds.Display(strGameType, "strGameType");
            _ds.Display(iRBlindInterval, "iRBlindInterval");
            _ds.Display(strRBlindGradient, "strRBlindGradient");
        }

    }

    /// <summary>
    /// Holds two int values at tags 0 and 1 and two long values at tags 2 and 3. All four are
    /// required on decode.
    /// </summary>
    public sealed class TStarLvlUpdate : JceStruct
    {

        private int _iUpgradedStarLvl;

        private int _iUpgradedExStarLvl;

        /// <summary>
        /// This and _lUpgradedNextLvlPoint are 64-bit, while the two fields above are 32-bit. The
        /// field type decides which Read and Write overloads run for each tag.
        /// </summary>
        private long _lUpgradedAccPoint;

        private long _lUpgradedNextLvlPoint;

        public TStarLvlUpdate()
        {
        }

        public int iUpgradedStarLvl
        {
            get
            {
                return _iUpgradedStarLvl;
            }
            set
            {
                _iUpgradedStarLvl = value;
            }
        }

        public int iUpgradedExStarLvl
        {
            get
            {
                return _iUpgradedExStarLvl;
            }
            set
            {
                _iUpgradedExStarLvl = value;
            }
        }

        public long lUpgradedAccPoint
        {
            get
            {
                return _lUpgradedAccPoint;
            }
            set
            {
                _lUpgradedAccPoint = value;
            }
        }

        public long lUpgradedNextLvlPoint
        {
            get
            {
                return _lUpgradedNextLvlPoint;
            }
            set
            {
                _lUpgradedNextLvlPoint = value;
            }
        }

        /// <summary>
        /// Writes the four values in tag order 0 to 3.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iUpgradedStarLvl, 0);
            _os.Write(iUpgradedExStarLvl, 1);
            _os.Write(lUpgradedAccPoint, 2);
            _os.Write(lUpgradedNextLvlPoint, 3);
        }

        /// <summary>
        /// All four tags are flagged true. On a reused instance, each call replaces every value.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            iUpgradedStarLvl = _is.Read(iUpgradedStarLvl, 0, true);
            iUpgradedExStarLvl = _is.Read(iUpgradedExStarLvl, 1, true);
            // Passing the current long value to Read selects the long overload, so the decoded
            // value keeps 64-bit width. Changing the field type changes which overload runs.
            lUpgradedAccPoint = _is.Read(lUpgradedAccPoint, 2, true);
            lUpgradedNextLvlPoint = _is.Read(lUpgradedNextLvlPoint, 3, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(iUpgradedStarLvl, "iUpgradedStarLvl");
            _ds.Display(iUpgradedExStarLvl, "iUpgradedExStarLvl");
            _ds.Display(lUpgradedAccPoint, "lUpgradedAccPoint");
            _ds.Display(lUpgradedNextLvlPoint, "lUpgradedNextLvlPoint");
        }

    }

    /// <summary>
    /// Groups a short result code, an int id, short zone, room, table and seat numbers, a nested
    /// TTableInfo and an int sequence, at tags 0–7. All eight tags are required.
    /// </summary>
    public sealed class TTMTTEVAllocTable : JceStruct
    {

        private short _nResultID;

        private int _iMTTID;

        private short _nZoneID;

        private short _nRoomID;

        private short _nTableID;

        private short _nSeatID;

        private int _iSequence;

        public TTMTTEVAllocTable()
        {
        }

        public short nResultID
        {
            get
            {
                return _nResultID;
            }
            set
            {
                _nResultID = value;
            }
        }

        public int iMTTID
        {
            get
            {
                return _iMTTID;
            }
            set
            {
                _iMTTID = value;
            }
        }

        public short nZoneID
        {
            get
            {
                return _nZoneID;
            }
            set
            {
                _nZoneID = value;
            }
        }

        public short nRoomID
        {
            get
            {
                return _nRoomID;
            }
            set
            {
                _nRoomID = value;
            }
        }

        public short nTableID
        {
            get
            {
                return _nTableID;
            }
            set
            {
                _nTableID = value;
            }
        }

        public short nSeatID
        {
            get
            {
                return _nSeatID;
            }
            set
            {
                _nSeatID = value;
            }
        }

        /// <summary>
        /// A nested TTableInfo at tag 6, null until set or decoded. Its internal layout comes from
        /// TTableInfo's own WriteTo and ReadFrom.
        /// </summary>
        public TTableInfo stTableInfo
        {
            get;
            set;
        }

        public int iSequence
        {
            get
            {
                return _iSequence;
            }
            set
            {
                _iSequence = value;
            }
        }

        /// <summary>
        /// Writes the eight values in tag order 0–7. The nested table info goes through the
        /// JceStruct overload, between the seat number and the sequence.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(nResultID, 0);
            _os.Write(iMTTID, 1);
            _os.Write(nZoneID, 2);
            _os.Write(nRoomID, 3);
            _os.Write(nTableID, 4);
            _os.Write(nSeatID, 5);
            _os.Write((JceStruct)stTableInfo, 6);
            _os.Write(iSequence, 7);
        }

        /// <summary>
        /// Every tag is required here, so, unlike TRoomEvent, no value may be absent from an
        /// incoming payload.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            nResultID = _is.Read(nResultID, 0, true);
            iMTTID = _is.Read(iMTTID, 1, true);
            nZoneID = _is.Read(nZoneID, 2, true);
            nRoomID = _is.Read(nRoomID, 3, true);
            nTableID = _is.Read(nTableID, 4, true);
            nSeatID = _is.Read(nSeatID, 5, true);
            // The type argument tells the stream to build a TTableInfo for tag 6, and the result
            // is cast back before it is stored.
            stTableInfo = (TTableInfo)_is.Read<TTableInfo>(stTableInfo, 6, true);
            iSequence = _is.Read(iSequence, 7, true);
        }

        /// <summary>
        /// Dumps the values in tag order. The nested table info is displayed through the generic
        /// overload at the same _level.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(nResultID, "nResultID");
            _ds.Display(iMTTID, "iMTTID");
            _ds.Display(nZoneID, "nZoneID");
            _ds.Display(nRoomID, "nRoomID");
            _ds.Display(nTableID, "nTableID");
            _ds.Display(nSeatID, "nSeatID");
            _ds.Display<TTableInfo>(stTableInfo, "stTableInfo");
            _ds.Display(iSequence, "iSequence");
        }

    }



    /// <summary>
    /// Holds two required short counts: nSignUpNum at tag 0 and nStartNeedNum at tag 1. For
    /// example, a payload with 3 at tag 0 and 6 at tag 1 decodes to nSignUpNum 3 and nStartNeedNum
    /// 6. No code here compares the two values.
    /// </summary>
    public sealed class TSNGEVSignUpInfo : JceStruct
    {

        private short _nSignUpNum;

        private short _nStartNeedNum;

        public TSNGEVSignUpInfo()
        {
        }

        public short nSignUpNum
        {
            get
            {
                return _nSignUpNum;
            }
            set
            {
                _nSignUpNum = value;
            }
        }

        public short nStartNeedNum
        {
            get
            {
                return _nStartNeedNum;
            }
            set
            {
                _nStartNeedNum = value;
            }
        }

        /// <summary>
        /// Writes the two counts at tags 0 and 1.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(nSignUpNum, 0);
            _os.Write(nStartNeedNum, 1);
        }

        /// <summary>
        /// Both tags are required, so neither count can fall back to a default.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            nSignUpNum = _is.Read(nSignUpNum, 0, true);
            nStartNeedNum = _is.Read(nStartNeedNum, 1, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(nSignUpNum, "nSignUpNum");
            _ds.Display(nStartNeedNum, "nStartNeedNum");
        }

    }



    /// <summary>
    /// Holds two required ints: iPlayerNum at tag 0 and iChipCount at tag 1. Tag numbers are local
    /// to each struct. iChipCount is tag 1 here, but tag 4 in TSngZoneInfo, tag 2 in TSNGRankInfo
    /// and tag 6 in TSNGPlayerRankInfo.
    /// </summary>
    public sealed class TSNGEVStart : JceStruct
    {

        private int _iPlayerNum;

        private int _iChipCount;

        public TSNGEVStart()
        {
        }

        public int iPlayerNum
        {
            get
            {
                return _iPlayerNum;
            }
            set
            {
                _iPlayerNum = value;
            }
        }

        public int iChipCount
        {
            get
            {
                return _iChipCount;
            }
            set
            {
                _iChipCount = value;
            }
        }

        /// <summary>
        /// Writes iPlayerNum, then iChipCount, at tags 0 and 1.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iPlayerNum, 0);
            _os.Write(iChipCount, 1);
        }

        /// <summary>
        /// Both tags are flagged true.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            iPlayerNum = _is.Read(iPlayerNum, 0, true);
            iChipCount = _is.Read(iChipCount, 1, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(iPlayerNum, "iPlayerNum");
            _ds.Display(iChipCount, "iChipCount");
        }

    }

    /// <summary>
    /// One ranking entry: a long lUin at tag 0, a short nPlace at tag 1 and an int iChipCount at
    /// tag 2, all required. Lists of this type appear in TSNGEVFinish and TSNGEVRankInfo.
    /// </summary>
    public sealed class TSNGRankInfo : JceStruct
    {

        /// <summary>
        /// Stored as long here, while TSNGPlayerRankInfo holds its iUin as an int. Assigning lUin
        /// to iUin in C# therefore needs an explicit narrowing cast.
        /// </summary>
        private long _lUin;

        private short _nPlace;

        private int _iChipCount;

        public TSNGRankInfo()
        {
        }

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

        public short nPlace
        {
            get
            {
                return _nPlace;
            }
            set
            {
                _nPlace = value;
            }
        }

        public int iChipCount
        {
            get
            {
                return _iChipCount;
            }
            set
            {
                _iChipCount = value;
            }
        }

        /// <summary>
        /// Writes the three values in tag order 0, 1, 2. When this struct is a list element, these
        /// same bytes appear once per element.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(lUin, 0);
            _os.Write(nPlace, 1);
            _os.Write(iChipCount, 2);
        }

        /// <summary>
        /// All three tags are required for each decoded entry.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            lUin = _is.Read(lUin, 0, true);
            nPlace = _is.Read(nPlace, 1, true);
            iChipCount = _is.Read(iChipCount, 2, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(lUin, "lUin");
            _ds.Display(nPlace, "nPlace");
            _ds.Display(iChipCount, "iChipCount");
        }

    }

    /// <summary>
    /// Per-player ranking details. An int id, a name, a short icon number, two more strings, a
    /// short place and an int chip count fill tags 0–6 and are required. A single byte at tag 7 is
    /// optional.
    /// </summary>
    public sealed class TSNGPlayerRankInfo : JceStruct
    {

        private int _iUin;

        /// <summary>
        /// This and the other two string fields start empty, so a new instance never displays a
        /// null string.
        /// </summary>
        private string _strName = string.Empty;

        private short _nIconID;

        private string _sOpenId = string.Empty;

        private string _sFaceUrl = string.Empty;

        private short _nPlace;

        private int _iChipCount;

        /// <summary>
        /// Defaults to 1, and because tag 7 is optional that default can survive decoding. A fresh
        /// instance read from a payload holding only tags 0–6 ends with cGaneder 1. A payload
        /// carrying 0 at tag 7 sets it to 0.
        /// </summary>
        private byte _cGaneder = 1;

        public TSNGPlayerRankInfo()
        {
        }

        public int iUin
        {
            get
            {
                return _iUin;
            }
            set
            {
                _iUin = value;
            }
        }

        public string strName
        {
            get
            {
                return _strName;
            }
            set
            {
                _strName = value;
            }
        }

        public short nIconID
        {
            get
            {
                return _nIconID;
            }
            set
            {
                _nIconID = value;
            }
        }

        public string sOpenId
        {
            get
            {
                return _sOpenId;
            }
            set
            {
                _sOpenId = value;
            }
        }

        public string sFaceUrl
        {
            get
            {
                return _sFaceUrl;
            }
            set
            {
                _sFaceUrl = value;
            }
        }

        public short nPlace
        {
            get
            {
                return _nPlace;
            }
            set
            {
                _nPlace = value;
            }
        }

        public int iChipCount
        {
            get
            {
                return _iChipCount;
            }
            set
            {
                _iChipCount = value;
            }
        }

        public byte cGaneder
        {
            get
            {
                return _cGaneder;
            }
            set
            {
                _cGaneder = value;
            }
        }

        /// <summary>
        /// Always writes cGaneder at tag 7, so output from this type includes the byte even when it
        /// still holds the default 1.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iUin, 0);
            _os.Write(strName, 1);
            _os.Write(nIconID, 2);
            _os.Write(sOpenId, 3);
            _os.Write(sFaceUrl, 4);
            _os.Write(nPlace, 5);
            _os.Write(iChipCount, 6);
            _os.Write(cGaneder, 7);
        }

        /// <summary>
        /// Reads tags 0–6 as required, in the same order WriteTo emits them.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            iUin = _is.Read(iUin, 0, true);
            strName = _is.Read(strName, 1, true);
            nIconID = _is.Read(nIconID, 2, true);
            sOpenId = _is.Read(sOpenId, 3, true);
            sFaceUrl = _is.Read(sFaceUrl, 4, true);
            nPlace = _is.Read(nPlace, 5, true);
            iChipCount = _is.Read(iChipCount, 6, true);
            // Flagged false, so an absent tag 7 leaves the value passed in, which is the field's
            // current value.
            cGaneder = _is.Read(cGaneder, 7, false);
        }

        /// <summary>
        /// Dumps all eight values in tag order, labeled with their property names.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(iUin, "iUin");
            _ds.Display(strName, "strName");
            _ds.Display(nIconID, "nIconID");
            _ds.Display(sOpenId, "sOpenId");
            _ds.Display(sFaceUrl, "sFaceUrl");
            _ds.Display(nPlace, "nPlace");
            _ds.Display(iChipCount, "iChipCount");
            _ds.Display(cGaneder, "cGaneder");
        }

    }

    /// <summary>
    /// Groups a long id, a short reason, a long money value, int chip and place values and a
    /// TRewardGoodsInfo list at tags 0–5, all required. It then holds an optional
    /// TSNGPlayerRankInfo list and three optional counts at tags 6–9.
    /// </summary>
    public sealed class TSNGEVOut : JceStruct
    {

        private long _lUin;

        private short _nOutReason;

        private long _lMoney;

        private int _iChip;

        private int _iPlace;

        private int _iWasteTime;

        private int _iOutUserNum;

        private short _nLeftPlayerCount;

        public TSNGEVOut()
        {
        }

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

        public short nOutReason
        {
            get
            {
                return _nOutReason;
            }
            set
            {
                _nOutReason = value;
            }
        }

        public long lMoney
        {
            get
            {
                return _lMoney;
            }
            set
            {
                _lMoney = value;
            }
        }

        public int iChip
        {
            get
            {
                return _iChip;
            }
            set
            {
                _iChip = value;
            }
        }

        public int iPlace
        {
            get
            {
                return _iPlace;
            }
            set
            {
                _iPlace = value;
            }
        }

        /// <summary>
        /// A required list at tag 5. Its elements follow TRewardGoodsInfo's layout.
        /// </summary>
        public List<TRewardGoodsInfo> vecGoodsInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Optional at tag 6. On a fresh instance it stays null when the payload omits it, so code
        /// reading it has to allow for a null list.
        /// </summary>
        public List<TSNGPlayerRankInfo> vecOutUserInfo
        {
            get;
            set;
        }

        public int iWasteTime
        {
            get
            {
                return _iWasteTime;
            }
            set
            {
                _iWasteTime = value;
            }
        }

        public int iOutUserNum
        {
            get
            {
                return _iOutUserNum;
            }
            set
            {
                _iOutUserNum = value;
            }
        }

        public short nLeftPlayerCount
        {
            get
            {
                return _nLeftPlayerCount;
            }
            set
            {
                _nLeftPlayerCount = value;
            }
        }

        /// <summary>
        /// Writes all ten values in tag order 0–9, including the optional ones.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(lUin, 0);
            _os.Write(nOutReason, 1);
            _os.Write(lMoney, 2);
            _os.Write(iChip, 3);
            _os.Write(iPlace, 4);
            // Both lists are cast to object so they take the general Write overload.
            _os.Write((object)vecGoodsInfo, 5);
            _os.Write((object)vecOutUserInfo, 6);
            _os.Write(iWasteTime, 7);
            _os.Write(iOutUserNum, 8);
            _os.Write(nLeftPlayerCount, 9);
        }

        /// <summary>
        /// Tags 0–5 are required and tags 6–9 are optional. For example, decoding a payload that
        /// holds only tags 0–5 into a new instance leaves vecOutUserInfo null and leaves
        /// iWasteTime, iOutUserNum and nLeftPlayerCount at 0.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            lUin = _is.Read(lUin, 0, true);
            nOutReason = _is.Read(nOutReason, 1, true);
            lMoney = _is.Read(lMoney, 2, true);
            iChip = _is.Read(iChip, 3, true);
            iPlace = _is.Read(iPlace, 4, true);
            vecGoodsInfo = (List<TRewardGoodsInfo>)_is.Read<List<TRewardGoodsInfo>>(vecGoodsInfo, 5, true);
            // The first optional tag; every tag after it is also flagged false.
            vecOutUserInfo = (List<TSNGPlayerRankInfo>)_is.Read<List<TSNGPlayerRankInfo>>(vecOutUserInfo, 6, false);
            iWasteTime = _is.Read(iWasteTime, 7, false);
            iOutUserNum = _is.Read(iOutUserNum, 8, false);
            nLeftPlayerCount = _is.Read(nLeftPlayerCount, 9, false);
        }

        /// <summary>
        /// Dumps the values in tag order. The two lists go through the generic overload.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(lUin, "lUin");
            _ds.Display(nOutReason, "nOutReason");
            _ds.Display(lMoney, "lMoney");
            _ds.Display(iChip, "iChip");
            _ds.Display(iPlace, "iPlace");
            _ds.Display<TRewardGoodsInfo>(vecGoodsInfo, "vecGoodsInfo");
            _ds.Display<TSNGPlayerRankInfo>(vecOutUserInfo, "vecOutUserInfo");
            _ds.Display(iWasteTime, "iWasteTime");
            _ds.Display(iOutUserNum, "iOutUserNum");
            _ds.Display(nLeftPlayerCount, "nLeftPlayerCount");
        }

    }

    /// <summary>
    /// Holds two required lists, TSNGRankInfo at tag 0 and TRewardInfo at tag 1. It then carries
    /// the same optional group that TSNGEVOut ends with, a TSNGPlayerRankInfo list and three
    /// counts, here at tags 2–5 instead of 6–9.
    /// </summary>
    public sealed class TSNGEVFinish : JceStruct
    {

        private int _iWasteTime;

        private int _iOutUserNum;

        private short _nLeftPlayerCount;

        public TSNGEVFinish()
        {
        }

        /// <summary>
        /// An auto-property list, null until set or decoded from tag 0.
        /// </summary>
        public List<TSNGRankInfo> vecRankInfo
        {
            get;
            set;
        }

        public List<TRewardInfo> vecRewardInfo
        {
            get;
            set;
        }

        public List<TSNGPlayerRankInfo> vecOutUserInfo
        {
            get;
            set;
        }

        public int iWasteTime
        {
            get
            {
                return _iWasteTime;
            }
            set
            {
                _iWasteTime = value;
            }
        }

        public int iOutUserNum
        {
            get
            {
                return _iOutUserNum;
            }
            set
            {
                _iOutUserNum = value;
            }
        }

        public short nLeftPlayerCount
        {
            get
            {
                return _nLeftPlayerCount;
            }
            set
            {
                _nLeftPlayerCount = value;
            }
        }

        /// <summary>
        /// Writes the three lists first, then the three counts, in tag order 0–5.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write((object)vecRankInfo, 0);
            _os.Write((object)vecRewardInfo, 1);
            _os.Write((object)vecOutUserInfo, 2);
            _os.Write(iWasteTime, 3);
            _os.Write(iOutUserNum, 4);
            _os.Write(nLeftPlayerCount, 5);
        }

        /// <summary>
        /// Tags 0 and 1 are required. Tags 2–5 are optional and keep their passed-in values when
        /// absent, so a fresh instance decoded without them has a null vecOutUserInfo and zero
        /// counts.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            vecRankInfo = (List<TSNGRankInfo>)_is.Read<List<TSNGRankInfo>>(vecRankInfo, 0, true);
            vecRewardInfo = (List<TRewardInfo>)_is.Read<List<TRewardInfo>>(vecRewardInfo, 1, true);
            vecOutUserInfo = (List<TSNGPlayerRankInfo>)_is.Read<List<TSNGPlayerRankInfo>>(vecOutUserInfo, 2, false);
            iWasteTime = _is.Read(iWasteTime, 3, false);
            iOutUserNum = _is.Read(iOutUserNum, 4, false);
            nLeftPlayerCount = _is.Read(nLeftPlayerCount, 5, false);
        }

        /// <summary>
        /// Dumps the lists and then the counts, in tag order.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display<TSNGRankInfo>(vecRankInfo, "vecRankInfo");
            _ds.Display<TRewardInfo>(vecRewardInfo, "vecRewardInfo");
            _ds.Display<TSNGPlayerRankInfo>(vecOutUserInfo, "vecOutUserInfo");
            _ds.Display(iWasteTime, "iWasteTime");
            _ds.Display(iOutUserNum, "iOutUserNum");
            _ds.Display(nLeftPlayerCount, "nLeftPlayerCount");
        }

    }

    /// <summary>
    /// Holds a required short count at tag 0 and a required TSNGRankInfo list at tag 1. The count
    /// comes first here, whereas in TSNGEVFinish vecRankInfo is tag 0.
    /// </summary>
    public sealed class TSNGEVRankInfo : JceStruct
    {

        private short _nLeftPlayerCount;

        public TSNGEVRankInfo()
        {
        }

        public short nLeftPlayerCount
        {
            get
            {
                return _nLeftPlayerCount;
            }
            set
            {
                _nLeftPlayerCount = value;
            }
        }

        public List<TSNGRankInfo> vecRankInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Writes the count at tag 0, then the list through the object overload at tag 1.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(nLeftPlayerCount, 0);
            _os.Write((object)vecRankInfo, 1);
        }

        /// <summary>
        /// Both tags are required. The list is rebuilt from tag 1 with TSNGRankInfo's layout for
        /// each entry.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            nLeftPlayerCount = _is.Read(nLeftPlayerCount, 0, true);
            vecRankInfo = (List<TSNGRankInfo>)_is.Read<List<TSNGRankInfo>>(vecRankInfo, 1, true);
        }

        /// <summary>
        /// Dumps the count, then each rank entry through the generic overload.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(nLeftPlayerCount, "nLeftPlayerCount");
            _ds.Display<TSNGRankInfo>(vecRankInfo, "vecRankInfo");
        }

    }

}
