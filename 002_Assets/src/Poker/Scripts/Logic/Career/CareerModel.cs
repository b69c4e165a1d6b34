/*
 * Serves a player's career data. It sends requests for the main career summary, for head-to-head
 * records and for paged table history, then handles the replies. Successful replies are cached in
 * memory and, for the player's own data, written under the player's data directory, so they can be
 * read back before the server answers. History pages are tracked by remembering the most recent
 * request in requestUins; the reply handler takes it from there and merges the page into that
 * player's CareerDataProxy in recordBillDict. The head-to-head reply is matched to its slot
 * through reqHeadToHead. For both, a second request is refused while one is running.
 */
using System.Collections.Generic;
using IxlaRio;
using MiniGameClientProto;
using Wup.Jce;
using UnityEngine;
using System;
using System.IO;
using System.Linq;

namespace TelroNor
{
    public class CareerModel : BaseModel
    {
        const string CAREERDAT = "careerDataV3.bluff";
        const string CAREERMAIN = "careerMain.bluff";



        private static CareerModel m_Instance;

        /// <summary>
        /// One proxy per player uin. Entries are created on demand by GetCareerData and are kept
        /// until DestroyInstance.
        /// </summary>
        private Dictionary<long, CareerDataProxy> recordBillDict;   //key:uin  value:CareerDataProxy

        private string careerMainPath;                          // 生存路径
        private string careerDatapath;                          // 生存路径
        private TMsgResponseCareerMain _careerMainRsp;

        TMsgRequestHeadToHeadCareerRecord reqHeadToHead;
        /// <summary>
        /// A 3×2 cache indexed as [recordType][sortType]. The constructor fills every slot with
        /// null; GetHeadToHeadRsp reads each slot from disk the first time and the handler writes
        /// it.
        /// </summary>
        List<TMsgResponseHeadToHeadCareerRecord>[] _headToHeadRsps = new List<TMsgResponseHeadToHeadCareerRecord>[3];

        // 用来标记每次请求的战绩信息，每个请求一个圆圈
        private List<TMsgRequestCareerRecordHistoryBill> requestUins = new List<TMsgRequestCareerRecordHistoryBill>();

        private CareerModel()
        {
            recordBillDict = new Dictionary<long, CareerDataProxy>();
            // Both paths depend on the uin logged in when the singleton is built, so they are only
            // rebuilt after DestroyInstance.
            careerDatapath = DataPathManager.instance.GetPathWithEnvUin(LoginModel.instance.uin) + CAREERDAT;
            careerMainPath = DataPathManager.instance.GetPathWithEnvUin(LoginModel.instance.uin) + CAREERMAIN;
            for (int i = 0; i < 3; i++)
            {
                _headToHeadRsps[i] = new List<TMsgResponseHeadToHeadCareerRecord>();
                for (int j = 0; j < 2; j++)
                {
                    _headToHeadRsps[i].Add(null);
                }
            }

            // Must run after the dictionary and careerDatapath are set, because it loads or
            // initializes the player's own record through them.
            GetSelfData();
        }
         /// <summary>
         /// Set to the uin of the latest history request.
         /// </summary>
         public long uin { get; set; }

        public int totalCount { get; set;}
        public int totalHand { get; set; }
        public int totalEv { get; set; }
        public int winCount { get; set; }

        public static CareerModel instance
        {
            get
            {
                if (m_Instance == null)
                    m_Instance = new CareerModel();
                return m_Instance;
            }
        }

        /// <summary>
        /// Created lazily. If the cache file exists it is read from disk; otherwise an empty
        /// response is returned, never null.
        /// </summary>
        public TMsgResponseCareerMain careerMainRsp()
        {
            if (_careerMainRsp == null)
            {
                _careerMainRsp = new TMsgResponseCareerMain();
                if (File.Exists(careerMainPath))
                {
                    TKUtils.LoadJceStructFromFile(_careerMainRsp, careerMainPath);
                }
            }
            return _careerMainRsp;
        }

        protected override void DestroyInstance()
        {
            // Dropping the singleton means the next instance access builds a new model, which
            // reloads the player's own record from disk.
            m_Instance = null;
            recordBillDict.Clear();
            recordBillDict = null;
            requestUins.Clear();
            requestUins = null;
        }

        protected override void InitEvent(Dictionary<MSGID, EventHandler> msgidDic, Dictionary<MiniGameHttpProto.CMDID, EventHandler> cmdidDic)
        {
            base.InitEvent(msgidDic, cmdidDic);
            // Each MSGID can be added only once, because Dictionary.Add throws on a duplicate key.
            msgidDic.Add(MSGID.MSGID_CAREERRECORD_HISTORYBILL, MsgIdCareerRecordHistoryBill);
            msgidDic.Add(MSGID.MSGID_CAREERRECORD_HEADTOHEAD, MsgIdHeadToHead);
            msgidDic.Add(MSGID.MSGID_CAREERRECORD_MAIN, MsgIdCareerMain);
        }

        public void MsgIdCareerMain(object param1, object param2)
        {

            // Here the payload is decoded straight into the response, while the history handler
            // first unwraps a TMsgTransmitMsg.
            byte[] transMsg = (byte[])param1;
            TMsgResponseCareerMain res = new TMsgResponseCareerMain();
            ProtoUtil.BytesToJceStruct(transMsg, res);
            TKLog.Debug(ProtoUtil.JceStructToString(res));

            // Only a zero result replaces the cache and the file; the event still fires on
            // failure, so listeners always get an answer.
            if (res.nResult == 0)
            {
                _careerMainRsp = res;
                File.WriteAllBytes(careerMainPath, ProtoUtil.JceStructToBytes(res));
            }
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnCareerMain, 0);
        }

        public QCoroutiner RequestCareerMain()
        {
            MSGID msgid = MSGID.MSGID_CAREERRECORD_MAIN;
            // While a request for this message is running, the same coroutine is returned and no
            // second request is sent.
            if (IsQCoroutinerRuning(msgid))
            {
                return GetQCoroutiner(msgid);
            }


            TMsgRequestCareerMain reqGenzhouRecord = new TMsgRequestCareerMain();
            TMsgTransmitMsg req = new TMsgTransmitMsg();
            req.vMsgData = new List<byte>(ProtoUtil.JceStructToBytes(reqGenzhouRecord));
            // If no reply arrives, the timeout fires OnCareerMain instead, passing the value 1100.
            AddTimeout(MSGID.MSGID_CAREERRECORD_MAIN, ModelEvent.OnCareerMain, (short)1100, null);
            return SendMsg(MSGID.MSGID_CAREERRECORD_MAIN, req);
        }


        public TMsgResponseHeadToHeadCareerRecord GetHeadToHeadRsp(int recordType, int sortType)
        {
            // Only the upper bounds are checked: recordType must be below 3 and sortType below 2,
            // otherwise the result is null.
            if (recordType >= _headToHeadRsps.Length)
            {
                return null;
            }
            if (sortType >= _headToHeadRsps[recordType].Count)
            {
                return null;
            }
            // For example, recordType 1 with sortType 0 maps to "headToHead_1_0.telronor" in the
            // player's data directory.
            string path = DataPathManager.instance.GetPathWithEnvUin(LoginModel.instance.uin) + "headToHead_" + recordType + "_" + sortType + ".telronor";
            // Reads from disk only when the slot is empty; after that the in-memory copy is used.
            // Null is returned if there is neither a cached copy nor a file.
            if (_headToHeadRsps[recordType][sortType] == null && File.Exists(path))
            {
                _headToHeadRsps[recordType][sortType] = new TMsgResponseHeadToHeadCareerRecord();
                ProtoUtil.BytesToJceStruct(File.ReadAllBytes(path), _headToHeadRsps[recordType][sortType]);
                return _headToHeadRsps[recordType][sortType];
            }
            return _headToHeadRsps[recordType][sortType];
        }

        public QCoroutiner RequestHeadToHead(int recordType, int sortType, int startIndex, int batchNumber)
        {
            MSGID msgid = MSGID.MSGID_CAREERRECORD_HEADTOHEAD;
            if (IsQCoroutinerRuning(msgid))
            {
                return GetQCoroutiner(msgid);
            }


            // Saved in a field because the reply does not say which slot it belongs to;
            // MsgIdHeadToHead reads these indices from it.
            reqHeadToHead = new TMsgRequestHeadToHeadCareerRecord();
            reqHeadToHead.iRecordType = recordType;
            reqHeadToHead.iSortType = sortType;
            reqHeadToHead.iStartIndex = startIndex;
            reqHeadToHead.iBatchNumber = batchNumber;
            TMsgTransmitMsg req = new TMsgTransmitMsg();
            req.vMsgData = new List<byte>(ProtoUtil.JceStructToBytes(reqHeadToHead));

            TMsgResponseHeadToHeadCareerRecord res = new TMsgResponseHeadToHeadCareerRecord();
            // The timeout sends this response with the non-zero result 1100, so listeners can tell
            // it apart from a success.
            res.nResult = 1100;
            AddTimeout(MSGID.MSGID_CAREERRECORD_HEADTOHEAD, ModelEvent.OnCareerRecordHeadToHead, res, null);
            return SendMsg(MSGID.MSGID_CAREERRECORD_HEADTOHEAD, req);
        }

        private void MsgIdHeadToHead(object param1, object param2)
        {
            byte[] transMsg = (byte[])param1;
            TMsgResponseHeadToHeadCareerRecord res = new TMsgResponseHeadToHeadCareerRecord();
            ProtoUtil.BytesToJceStruct(transMsg, res);
            TKLog.Debug(ProtoUtil.JceStructToString(res));

            if (res.nResult == 0)
            {
                // The slot comes from the last request sent, which works because the
                // running-coroutine check allows only one at a time.
                _headToHeadRsps[reqHeadToHead.iRecordType][reqHeadToHead.iSortType] = res;
                string path = DataPathManager.instance.GetPathWithEnvUin(LoginModel.instance.uin) + "headToHead_" + reqHeadToHead.iRecordType + "_" + reqHeadToHead.iSortType + ".telronor";
                File.WriteAllBytes(path, ProtoUtil.JceStructToBytes(res));
            }

            // Sends both the response and the request, so listeners know which record type, sort,
            // start index and batch this answers.
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnCareerRecordHeadToHead, res, reqHeadToHead);
        }

        /// <summary>
        /// 圆圈请求用户的战绩记录
        /// </summary>
        public QCoroutiner RequestCareerRecord(long uin, bool firstReq = false)
        {
            MSGID msgid = MSGID.MSGID_CAREERRECORD_HISTORYBILL;
            if (IsQCoroutinerRuning(msgid))
            {
                return GetQCoroutiner(msgid);
            }

            TMsgRequestCareerRecordHistoryBill reqCareerRecord = new TMsgRequestCareerRecordHistoryBill();
            this.uin = uin;
            //request data
            CareerDataProxy recordBill = GetCareerData(uin, true);
            if (null != recordBill)
            {
                if (firstReq)
                {
                    //从零开始往前请求
                    reqCareerRecord.iGetBillBeginning = 0; 
                    // A first request always asks for the 20 most recent tables, starting at index
                    // 0.
                    reqCareerRecord.iGetBilltoEnd = 20;
                }
                else
                {
                    // Otherwise the next page continues after the tables already held. For
                    // example, with 40 stored it asks for 40 to 60.
                    reqCareerRecord.iGetBillBeginning = recordBill.vecHistoryBill.Count;//需要进行更新历史牌局数量
                    reqCareerRecord.iGetBilltoEnd = recordBill.vecHistoryBill.Count + 20;
                }
            }
            else
            {
                reqCareerRecord.iGetBillBeginning = 0;
                reqCareerRecord.iGetBilltoEnd = 20;
            }
            reqCareerRecord.lUin = uin;
            TKLog.Debug(ProtoUtil.JceStructToString(reqCareerRecord));
            TMsgTransmitMsg transMsg = new TMsgTransmitMsg();
            transMsg.vMsgData = new List<byte>(ProtoUtil.JceStructToBytes(reqCareerRecord));
            // Only the latest request is remembered, and the reply handler relies on it to know
            // which uin and range it answers.
            requestUins.Clear();
            requestUins.Add(reqCareerRecord);

            //add response timeout
            AddTimeout(MSGID.MSGID_CAREERRECORD_HISTORYBILL, ModelEvent.OnCareerRecordHistory, (short)1100, 0);
            return SendMsg(MSGID.MSGID_CAREERRECORD_HISTORYBILL, transMsg);
        }

        /// <summary>
        /// 收到用户的战绩记录
        /// </summary>
        private void MsgIdCareerRecordHistoryBill(object param1, object param2)
        {
            TMsgTransmitMsg transMsg = new TMsgTransmitMsg();
            // The payload is a TMsgTransmitMsg whose vMsgData holds the actual response.
            ProtoUtil.BytesToJceStruct((byte[])param1, transMsg);
            TMsgResponseCareerRecordHistoryBill res = new TMsgResponseCareerRecordHistoryBill();
            ProtoUtil.BytesToJceStruct(transMsg.vMsgData.ToArray(), res);
            TKLog.Debug(ProtoUtil.JceStructToString(res));
            // A reply with no pending request is logged and dropped, and no event is fired.
            if (requestUins.Count == 0)
            {
                IxlaRio.TKLog.Error("requestUins.Count == 0");
                return;
            }
            TMsgRequestCareerRecordHistoryBill req = requestUins[0];
            requestUins.RemoveAt(0);
            
            CareerDataProxy recordBill = GetCareerData(req.lUin, true);
            // Merges the page into that player's proxy and updates its summary and index fields.
            recordBill.Update(req,res);

            // Only the player's own record is written to disk; other players' records stay in
            // memory only.
            if (req.lUin == LoginModel.instance.uin)
            {
                //不管自已的战绩数据来自那里, 压根都应该先保存一份本地
                SaveSelfBillToDic(recordBill);
            }
            // Fired with 0 after a merge; the timeout registered in RequestCareerRecord fires the
            // same event with 1100.
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnCareerRecordHistory, (short)0);
        }


        /// <summary>
        /// 保存自身盈利数据到本地
        /// </summary>
        void SaveSelfBillToDic(CareerDataProxy historyRecord)
        {
            byte[] bytes = historyRecord.ToBytes();
            // Overwrites the file with the whole record, including every table merged so far.
            File.WriteAllBytes(careerDatapath, bytes);
        }


        /// <summary>
        /// 获取自身盈利数据
        /// </summary>
        public CareerDataProxy GetSelfData()
        {
            CareerDataProxy data = GetCareerData(LoginModel.instance.uin, true);
            // A value of -1 means the proxy was just created by GetCareerData and never filled
            // from the server or the file.
            if (data.iTotalBillNum == -1)
            {//未初始化, 尝试向本地数据读取

                if (File.Exists(careerDatapath))
                {
                    //加载本地缓存数据　
                    byte[] bytes = File.ReadAllBytes(careerDatapath);
                    data.ResolveByBytes(bytes);
                }
                else
                {
                    // With no file, the record is set to empty with zero totals, so later calls
                    // skip this branch.
                    data.vecHistoryBill = new List<TBoardInfo>();
                    data.iTotalBillNum = 0;
                    data.lSingleBoardMaxiProfit = 0;
                }    
            }
            return data;
        }


        /// <summary>
        /// 获取个人盈利数据
        /// </summary>
        private CareerDataProxy GetSelfRecordBillFromDic()
        {
            // Builds a separate proxy from the file without touching recordBillDict, so changes to
            // it do not affect the cached record.
            CareerDataProxy realityRecord = new CareerDataProxy();
            if (File.Exists(careerDatapath))
            {
                //加载本地缓存数据　
                byte[] bytes = File.ReadAllBytes(careerDatapath);
                realityRecord.ResolveByBytes(bytes);
            }
            else
            {
                realityRecord.vecHistoryBill = new List<TBoardInfo>();
                realityRecord.iTotalBillNum = 0;
                realityRecord.lSingleBoardMaxiProfit = 0;
            }
            return realityRecord;
        }

        

        /// <summary>
        /// 获取圆圈战绩数据
        /// </summary>
        public CareerDataProxy GetCareerData(long uin, bool create = false)
        {
            // Without create, an unknown uin gives null; with create, a new empty proxy for that
            // uin is stored and returned.
            if (recordBillDict.ContainsKey(uin))
            {
                return recordBillDict[uin];
            }
            else if(create)
            {
                CareerDataProxy record = new CareerDataProxy();
                record.lUin = uin;
                record.vecHistoryBill = new List<TBoardInfo>(); 
                recordBillDict.Add(uin, record);
                return record;
            }
            else
            {
                return null;
            }
        }
    }
}
