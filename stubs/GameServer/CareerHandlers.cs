// Game server stand-in: the career (CAREERRECORD_*, requests wrapped in TMsgTransmitMsg), from Careers: the summary
// (1203: boards and hands played, best board and best hand), the bills of a player's boards (1201: newest first, the
// range [iGetBillBeginning, iGetBilltoEnd) of them, his winnings of the last 7, 30 and 100 days; the answer wrapped too)
// and his results against each opponent (1202: record type 0 all boards, 1 the last 7 days, 2 the last 30; sort 0 most
// won first, 1 least won first; iBatchNumber of them from iStartIndex). The table's own bill (1200) is the table's part.
using System;
using System.Collections.Generic;
using System.Linq;
using MiniGameClientProto;

namespace GameServer
{
    public static class CareerHandlers
    {
        private static readonly int[] RecordDays = { 0, 7, 30 };

        public static void Register()
        {
            Handlers.On<TMsgTransmitMsg>(MSGID.MSGID_CAREERRECORD_MAIN, (session, msg) => CareerMain(session.User.Uin));
            Handlers.On<TMsgTransmitMsg>(MSGID.MSGID_CAREERRECORD_HISTORYBILL, (session, msg) => HistoryBill(Session.Parse<TMsgRequestCareerRecordHistoryBill>(msg.vMsgData.ToArray())));
            Handlers.On<TMsgTransmitMsg>(MSGID.MSGID_CAREERRECORD_HEADTOHEAD, (session, msg) => HeadToHead(session.User.Uin, Session.Parse<TMsgRequestHeadToHeadCareerRecord>(msg.vMsgData.ToArray())));
        }

        private static TMsgResponseCareerMain CareerMain(uint uin)
        {
            List<Careers.Played> played = Careers.Of(uin);
            TMsgResponseCareerMain rsp = new TMsgResponseCareerMain();
            rsp.iTotalGameCount = played.Count;
            rsp.iTotalRoundCount = played.Sum(p => p.Hands.Count);
            rsp.lMaxProfitPerGame = played.Select(p => p.Profit).DefaultIfEmpty(0).Max();
            rsp.lMaxProfitPerRound = played.SelectMany(p => p.Hands).Select(h => Careers.Me(h, uin).Change).DefaultIfEmpty(0).Max();
            return rsp;
        }

        private static TMsgTransmitMsg HistoryBill(TMsgRequestCareerRecordHistoryBill req)
        {
            List<Careers.Played> played = Careers.Of((uint)req.lUin);
            int begin = Math.Max(0, req.iGetBillBeginning);
            TMsgResponseCareerRecordHistoryBill rsp = new TMsgResponseCareerRecordHistoryBill();
            rsp.vecHistoryBill = played.Skip(begin).Take(req.iGetBilltoEnd - begin).Select(p => Careers.BoardInfo(p.Board)).ToList();
            rsp.iTotalBillNum = played.Count;
            rsp.lSingleBoardMaxiProfit = played.Select(p => p.Profit).DefaultIfEmpty(0).Max();
            rsp.lRecentWeekProfit = Since(played, 7);
            rsp.lRecentMonthProfit = Since(played, 30);
            rsp.lHistroyTotalProfit = Since(played, 100);
            TMsgTransmitMsg wrapped = new TMsgTransmitMsg();
            wrapped.vMsgData = new List<byte>(Session.Bytes(rsp));
            return wrapped;
        }

        // 最近 days 天开的牌局里赢的
        private static long Since(List<Careers.Played> played, int days)
        {
            return played.Where(p => Careers.OpenTime(p.Board) >= Boards.Now() - days * 86400L).Sum(p => p.Profit);
        }

        private static TMsgResponseHeadToHeadCareerRecord HeadToHead(uint uin, TMsgRequestHeadToHeadCareerRecord req)
        {
            TMsgResponseHeadToHeadCareerRecord rsp = new TMsgResponseHeadToHeadCareerRecord();
            rsp.vecCareerRecord = new List<TCareerRecord>();
            if (req.iRecordType < 0 || req.iRecordType >= RecordDays.Length)
            {
                rsp.nResult = 1;
                return rsp;
            }
            long since = RecordDays[req.iRecordType] == 0 ? 0 : Boards.Now() - RecordDays[req.iRecordType] * 86400L;
            List<TCareerRecord> records = Careers.Opponents(uin, since).OrderBy(r => r.lUin).ToList();
            records = (req.iSortType == 1 ? records.OrderBy(r => r.lProfit) : records.OrderByDescending(r => r.lProfit)).ToList();
            int start = Math.Max(0, req.iStartIndex);
            rsp.vecCareerRecord = records.Skip(start).Take(req.iBatchNumber).ToList();
            rsp.iTotalCount = records.Count;
            rsp.iNextStartIndex = start + rsp.vecCareerRecord.Count;
            return rsp;
        }
    }
}
