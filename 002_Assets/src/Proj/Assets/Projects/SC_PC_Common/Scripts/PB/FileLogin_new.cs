/*
 * Describes a recorded game for playback as a JCE struct: a version, a start and end time, the
 * sit-down response, several lists of events and per-turn data, and a few table settings. WriteTo
 * serializes the 15 properties under tags 0 to 14, ReadFrom parses the same tags back into the
 * instance, and Display prints each one by name for logging. All three methods walk the properties
 * in the same tag order. The tag numbers must also match the sender's definition, because the
 * stream identifies fields by tag and not by name.
 */
namespace MiniGameClientProto
{
    public sealed class TPlaybackData : Wup.Jce.JceStruct
    {
        public TPlaybackData()
        {
        }

        private int _gameversion;
        public int gameversion
        {
            get { return _gameversion; }
            set { _gameversion = (int)value; }
        }

        /// <summary>
        /// startTime and endTime are 64-bit values under tags 1 and 2; nothing here checks that
        /// endTime is not earlier than startTime.
        /// </summary>
        private long _startTime;
        public long startTime
        {
            get { return _startTime; }
            set { _startTime = (long)value; }
        }

        private long _endTime;
        public long endTime
        {
            get { return _endTime; }
            set { _endTime = (long)value; }
        }

        /// <summary>
        /// A single sit-down response goes under required tag 3, while tag 10 carries a separate
        /// optional list of the same type; the two are written and read independently of each
        /// other.
        /// </summary>
        public TMsgResponseSitDown tMsgResponseSitDown { get; set; }

        /// <summary>
        /// The list properties have no initializer, so on a new instance they are null until
        /// assigned or filled by ReadFrom.
        /// </summary>
        public System.Collections.Generic.List<IndexInfo> vecIndexInfoList { get; set; }

        public System.Collections.Generic.List<TMsgResponseStandUp2View> vecStandUp2ViewList { get; set; }

        public System.Collections.Generic.List<TMsgPushGameEvent> vecGameEventList { get; set; }

        public System.Collections.Generic.List<TRoomEvent> vecRoomEventList { get; set; }

        public System.Collections.Generic.List<TGameTurnData> vecTGameTurnData { get; set; }

        public System.Collections.Generic.List<MiniGameProtoTexas.TCMD_NOTIFY_SHOW_PRIVATECARDS> vecTShowPrivateCardsData { get; set; }

        public System.Collections.Generic.List<TMsgResponseSitDown> vecTMsgResponseSitDown { get; set; }

        /// <summary>
        /// Starts as an empty string rather than null, so there is a value to write and to pass as
        /// the read default even when it is never set.
        /// </summary>
        private string _strTableInfo = string.Empty;
        public string strTableInfo
        {
            get { return _strTableInfo; }
            set { _strTableInfo = (string)value; }
        }

        private int _actionCountDown;
        public int actionCountDown
        {
            get { return _actionCountDown; }
            set { _actionCountDown = (int)value; }
        }

        private int _gameType;
        public int gameType
        {
            get { return _gameType; }
            set { _gameType = (int)value; }
        }

        private int _seatNum;
        public int seatNum
        {
            get { return _seatNum; }
            set { _seatNum = (int)value; }
        }

        /// <summary>
        /// Writes every property in ascending tag order, the optional ones included; a reader built
        /// from the same definition depends on these numbers, so renumbering or reusing a tag
        /// breaks decoding of stored or received data.
        /// </summary>
        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.gameversion, 0);
            _os.Write(this.startTime, 1);
            _os.Write(this.endTime, 2);
            _os.Write(this.tMsgResponseSitDown, 3);
            _os.Write(this.vecIndexInfoList, 4);
            _os.Write(this.vecStandUp2ViewList, 5);
            _os.Write(this.vecGameEventList, 6);
            _os.Write(this.vecRoomEventList, 7);
            _os.Write(this.vecTGameTurnData, 8);
            _os.Write(this.vecTShowPrivateCardsData, 9);
            _os.Write(this.vecTMsgResponseSitDown, 10);
            _os.Write(this.strTableInfo, 11);
            _os.Write(this.actionCountDown, 12);
            _os.Write(this.gameType, 13);
            _os.Write(this.seatNum, 14);
        }

        /// <summary>
        /// Each Read call gets the current property value, which selects the overload and, under
        /// the JCE convention, is handed back unchanged when an optional tag is absent; the result
        /// is then cast back to the property type.
        /// </summary>
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.gameversion = (int)_is.Read(this.gameversion, 0, true);
            this.startTime = (long)_is.Read(this.startTime, 1, true);
            this.endTime = (long)_is.Read(this.endTime, 2, true);
            this.tMsgResponseSitDown = (TMsgResponseSitDown)_is.Read(this.tMsgResponseSitDown, 3, true);
            this.vecIndexInfoList = (System.Collections.Generic.List<IndexInfo>)_is.Read(this.vecIndexInfoList, 4, true);
            this.vecStandUp2ViewList = (System.Collections.Generic.List<TMsgResponseStandUp2View>)_is.Read(this.vecStandUp2ViewList, 5, true);
            this.vecGameEventList = (System.Collections.Generic.List<TMsgPushGameEvent>)_is.Read(this.vecGameEventList, 6, true);
            this.vecRoomEventList = (System.Collections.Generic.List<TRoomEvent>)_is.Read(this.vecRoomEventList, 7, true);
            this.vecTGameTurnData = (System.Collections.Generic.List<TGameTurnData>)_is.Read(this.vecTGameTurnData, 8, true);
            // From tag 9 on the flag is false, so these tags may be absent; reading such a stream
            // into a fresh instance leaves null lists, an empty strTableInfo and zero numbers.
            this.vecTShowPrivateCardsData = (System.Collections.Generic.List<MiniGameProtoTexas.TCMD_NOTIFY_SHOW_PRIVATECARDS>)_is.Read(this.vecTShowPrivateCardsData, 9, false);
            this.vecTMsgResponseSitDown = (System.Collections.Generic.List<TMsgResponseSitDown>)_is.Read(this.vecTMsgResponseSitDown, 10, false);
            this.strTableInfo = (string)_is.Read(this.strTableInfo, 11, false);
            this.actionCountDown = (int)_is.Read(this.actionCountDown, 12, false);
            this.gameType = (int)_is.Read(this.gameType, 13, false);
            this.seatNum = (int)_is.Read(this.seatNum, 14, false);
        }

        /// <summary>
        /// Builds a readable dump through JceDisplayer at the given indent level, listing the
        /// properties in tag order under their own names.
        /// </summary>
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _jd = new Wup.Jce.JceDisplayer(_os, _level);
            _jd.Display(this.gameversion, "gameversion");
            _jd.Display(this.startTime, "startTime");
            _jd.Display(this.endTime, "endTime");
            _jd.Display(this.tMsgResponseSitDown, "tMsgResponseSitDown");
            _jd.Display(this.vecIndexInfoList, "vecIndexInfoList");
            _jd.Display(this.vecStandUp2ViewList, "vecStandUp2ViewList");
            _jd.Display(this.vecGameEventList, "vecGameEventList");
            _jd.Display(this.vecRoomEventList, "vecRoomEventList");
            _jd.Display(this.vecTGameTurnData, "vecTGameTurnData");
            _jd.Display(this.vecTShowPrivateCardsData, "vecTShowPrivateCardsData");
            _jd.Display(this.vecTMsgResponseSitDown, "vecTMsgResponseSitDown");
            _jd.Display(this.strTableInfo, "strTableInfo");
            _jd.Display(this.actionCountDown, "actionCountDown");
            _jd.Display(this.gameType, "gameType");
            _jd.Display(this.seatNum, "seatNum");
        }
    }
}
