/*
 * Converts TCMD_NOTIFY_GAME_START to and from Jce across eighteen tags. Tags 0 to 7 hold the
 * button and blind chairs, the two blind bets, the next action chair, vecHolePokers and
 * vecPlayers. Tags 8 to 17 hold the actual blind bets, the current-round limits, all-in players,
 * pots, nAnte and mapPlayerAnte. ReadFrom requires tags 0 to 7 and treats 8 to 17 as optional, so
 * a message carrying only the first eight fields still decodes. WriteTo, ReadFrom and Display must
 * keep the same tag for each field.
 */
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace MiniGameProtoTexas
{
    public sealed class TCMD_NOTIFY_GAME_START : JceStruct
    {
        private int _nButtonChair = 0;
        private int _nLittleBlindChair = 0;
        private long _nLittleBlindBet = 0;
        private int _nBigBlindChair = 0;
        private long _nBigBlindBet = 0;
        private int _nNextActionChair = 0;
        /// <summary>
        /// These two are written under tags 8 and 9, separately from nLittleBlindBet and
        /// nBigBlindBet at tags 2 and 4, so the stream carries both pairs.
        /// </summary>
        private long _nActualLittleBlindBet = 0;
        private long _nActualBigBlindBet = 0;

        /// <summary>
        /// These four fields occupy tags 10 to 13 and are optional on read, so each keeps its
        /// current value when its tag is missing.
        /// </summary>
        private long _nCurrentRoundCallAmount = 0;
        private long _nCurrentRoundRaiseWatermark = 0;
        /// <summary>
        /// This field is an int, not a long like its neighbours, and it is written and read as an
        /// int at tag 12.
        /// </summary>
        private int _nForceLessEqThanCall = 0;
        private long _nCurrentRoundRaiseUpperLimit = 0;

        /// <summary>
        /// Read from optional tag 16, so it stays 0 on a new instance when the sender omits it.
        /// </summary>
        private long _nAnte = 0;

        public TCMD_NOTIFY_GAME_START()
        {
        }

        public int nButtonChair
        {
            get { return _nButtonChair; }
            set { _nButtonChair = value; }
        }

        public int nLittleBlindChair
        {
            get { return _nLittleBlindChair; }
            set { _nLittleBlindChair = value; }
        }

        public long nLittleBlindBet
        {
            get { return _nLittleBlindBet; }
            set { _nLittleBlindBet = value; }
        }

        public int nBigBlindChair
        {
            get { return _nBigBlindChair; }
            set { _nBigBlindChair = value; }
        }

        public long nBigBlindBet
        {
            get { return _nBigBlindBet; }
            set { _nBigBlindBet = value; }
        }

        public int nNextActionChair
        {
            get { return _nNextActionChair; }
            set { _nNextActionChair = value; }
        }

        /// <summary>
        /// Required on read at tag 6, but null on a new instance until set.
        /// </summary>
        public List<int> vecHolePokers
        {
            get;
            set;
        }

        /// <summary>
        /// A list of nested TPlayerInfo structs, required at tag 7. ReadFrom casts the returned
        /// object back to List&lt;TPlayerInfo&gt;.
        /// </summary>
        public List<TPlayerInfo> vecPlayers
        {
            get;
            set;
        }

        public long nActualLittleBlindBet
        {
            get { return _nActualLittleBlindBet; }
            set { _nActualLittleBlindBet = value; }
        }

        public long nActualBigBlindBet
        {
            get { return _nActualBigBlindBet; }
            set { _nActualBigBlindBet = value; }
        }

        public long nCurrentRoundCallAmount
        {
            get { return _nCurrentRoundCallAmount; }
            set { _nCurrentRoundCallAmount = value; }
        }

        public long nCurrentRoundRaiseWatermark
        {
            get { return _nCurrentRoundRaiseWatermark; }
            set { _nCurrentRoundRaiseWatermark = value; }
        }

        public int nForceLessEqThanCall
        {
            get { return _nForceLessEqThanCall; }
            set { _nForceLessEqThanCall = value; }
        }

        public long nCurrentRoundRaiseUpperLimit
        {
            get { return _nCurrentRoundRaiseUpperLimit; }
            set { _nCurrentRoundRaiseUpperLimit = value; }
        }

        /// <summary>
        /// Its entries are longs, read from optional tag 14.
        /// </summary>
        public List<long> vecAllinPlayers
        {
            get;
            set;
        }

        public List<long> vecPots
        {
            get;
            set;
        }

        public long nAnte
        {
            get { return _nAnte; }
            set { _nAnte = value; }
        }

        /// <summary>
        /// Maps long keys to long values at optional tag 17, the last tag in the struct. It is null
        /// unless it is assigned or present in the stream.
        /// </summary>
        public Dictionary<long, long> mapPlayerAnte
        {
            get;
            set;
        }

        /// <summary>
        /// Writes all eighteen fields in ascending tag order, 0 to 17, the same order in which
        /// ReadFrom reads them.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(nButtonChair, 0);
            _os.Write(nLittleBlindChair, 1);
            _os.Write(nLittleBlindBet, 2);
            _os.Write(nBigBlindChair, 3);
            _os.Write(nBigBlindBet, 4);
            _os.Write(nNextActionChair, 5);
            _os.Write(vecHolePokers, 6);
            _os.Write(vecPlayers, 7);
            _os.Write(nActualLittleBlindBet, 8);
            _os.Write(nActualBigBlindBet, 9);
            _os.Write(nCurrentRoundCallAmount, 10);
            _os.Write(nCurrentRoundRaiseWatermark, 11);
            _os.Write(nForceLessEqThanCall, 12);
            _os.Write(nCurrentRoundRaiseUpperLimit, 13);
            _os.Write(vecAllinPlayers, 14);
            _os.Write(vecPots, 15);
            _os.Write(nAnte, 16);
            _os.Write(mapPlayerAnte, 17);
        }

        /// <summary>
        /// Tags 0 to 7 pass true as the required flag. Tags 8 to 17 pass false, so a missing one
        /// leaves that property at the value passed in.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            nButtonChair = _is.Read(nButtonChair, 0, true);
            nLittleBlindChair = _is.Read(nLittleBlindChair, 1, true);
            nLittleBlindBet = _is.Read(nLittleBlindBet, 2, true);
            nBigBlindChair = _is.Read(nBigBlindChair, 3, true);
            nBigBlindBet = _is.Read(nBigBlindBet, 4, true);
            nNextActionChair = _is.Read(nNextActionChair, 5, true);
            // Each list property is passed in as the read argument, and the returned object is
            // cast back to the property's type.
            vecHolePokers = (List<int>)_is.Read(vecHolePokers, 6, true);
            vecPlayers = (List<TPlayerInfo>)_is.Read(vecPlayers, 7, true);
            nActualLittleBlindBet = _is.Read(nActualLittleBlindBet, 8, false);
            nActualBigBlindBet = _is.Read(nActualBigBlindBet, 9, false);
            nCurrentRoundCallAmount = _is.Read(nCurrentRoundCallAmount, 10, false);
            nCurrentRoundRaiseWatermark = _is.Read(nCurrentRoundRaiseWatermark, 11, false);
            nForceLessEqThanCall = _is.Read(nForceLessEqThanCall, 12, false);
            nCurrentRoundRaiseUpperLimit = _is.Read(nCurrentRoundRaiseUpperLimit, 13, false);
            vecAllinPlayers = (List<long>)_is.Read(vecAllinPlayers, 14, false);
            vecPots = (List<long>)_is.Read(vecPots, 15, false);
            nAnte = _is.Read(nAnte, 16, false);
            // A missing tag 17 leaves mapPlayerAnte at the value passed in, which is null on an
            // instance where it was never set.
            mapPlayerAnte = (Dictionary<long, long>)_is.Read(mapPlayerAnte, 17, false);
        }

        /// <summary>
        /// Prints every field in tag order for logging, at the nesting level given by _level.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _dis = new JceDisplayer(_os, _level);
            _dis.Display(nButtonChair, "nButtonChair");
            _dis.Display(nLittleBlindChair, "nLittleBlindChair");
            _dis.Display(nLittleBlindBet, "nLittleBlindBet");
            _dis.Display(nBigBlindChair, "nBigBlindChair");
            _dis.Display(nBigBlindBet, "nBigBlindBet");
            _dis.Display(nNextActionChair, "nNextActionChair");
            _dis.Display(vecHolePokers, "vecHolePokers");
            _dis.Display(vecPlayers, "vecPlayers");
            _dis.Display(nActualLittleBlindBet, "nActualLittleBlindBet");
            _dis.Display(nActualBigBlindBet, "nActualBigBlindBet");
            _dis.Display(nCurrentRoundCallAmount, "nCurrentRoundCallAmount");
            _dis.Display(nCurrentRoundRaiseWatermark, "nCurrentRoundRaiseWatermark");
            _dis.Display(nForceLessEqThanCall, "nForceLessEqThanCall");
            _dis.Display(nCurrentRoundRaiseUpperLimit, "nCurrentRoundRaiseUpperLimit");
            _dis.Display(vecAllinPlayers, "vecAllinPlayers");
            _dis.Display(vecPots, "vecPots");
            _dis.Display(nAnte, "nAnte");
            _dis.Display(mapPlayerAnte, "mapPlayerAnte");
        }
    }
}
