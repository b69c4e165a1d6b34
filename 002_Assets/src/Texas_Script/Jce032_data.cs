/*
 * Packs TCMD_NOTIFY_FINISH as six collections under tags 0 to 5: player infos, winner ids, pots,
 * vecPublicPokers, per-player hole pokers and gameRoundInfo. The struct has no scalar fields.
 * Every property is an auto-property that is null until it is assigned or read. ReadFrom requires
 * the first five lists and treats gameRoundInfo as optional.
 */
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace MiniGameProtoTexas
{
    public sealed class TCMD_NOTIFY_FINISH : JceStruct
    {

        public TCMD_NOTIFY_FINISH()
        {
        }

        public List<TPlayerInfo> vecPlayerInfo
        {
            get;
            set;
        }

        public List<long> vecWinners
        {
            get;
            set;
        }

        public List<TPot> vecPots
        {
            get;
            set;
        }

        public List<int> vecPublicPokers
        {
            get;
            set;
        }

        public List<THolePoker> vecPlayerHolePokers
        {
            get;
            set;
        }

        public List<TPlayerRoundInfo> gameRoundInfo
        {
            get;
            set;
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(vecPlayerInfo, 0);
            _os.Write(vecWinners, 1);
            _os.Write(vecPots, 2);
            _os.Write(vecPublicPokers, 3);
            _os.Write(vecPlayerHolePokers, 4);
            _os.Write(gameRoundInfo, 5);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            vecPlayerInfo = (List<TPlayerInfo>)_is.Read(vecPlayerInfo, 0, true);
            // vecWinners holds longs. vecPots here is a list of nested TPot structs, unlike the
            // List<long> used under the same name in the draw notifications.
            vecWinners = (List<long>)_is.Read(vecWinners, 1, true);
            vecPots = (List<TPot>)_is.Read(vecPots, 2, true);
            vecPublicPokers = (List<int>)_is.Read(vecPublicPokers, 3, true);
            vecPlayerHolePokers = (List<THolePoker>)_is.Read(vecPlayerHolePokers, 4, true);
            // If tag 5 is absent, gameRoundInfo keeps the value passed in.
            gameRoundInfo = (List<TPlayerRoundInfo>)_is.Read(gameRoundInfo, 5, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _dis = new JceDisplayer(_os, _level);
            _dis.Display(vecPlayerInfo, "vecPlayerInfo");
            _dis.Display(vecWinners, "vecWinners");
            _dis.Display(vecPots, "vecPots");
            _dis.Display(vecPublicPokers, "vecPublicPokers");
            _dis.Display(vecPlayerHolePokers, "vecPlayerHolePokers");
            _dis.Display(gameRoundInfo, "gameRoundInfo");
        }
    }
}
