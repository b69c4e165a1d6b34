/*
 * Holds the lobby's zone list. RequestListZone sends MSGID_LISTZONE, and MsgidListZoneHandle turns
 * each returned zone into a ZoneData keyed by zone ID. Each zone's option bytes are read as
 * key=value text, which ZoneData parses into money limits, blinds, seats and a ZoneType. The
 * timestamp sent with each request picks the reply kind: a changed timestamp rebuilds the whole
 * dictionary, and an unchanged one only refreshes online and capacity counts. Callers read sorted
 * copies through GetList and GetListByZoneType.
 */
using System.Collections.Generic;
using UnityEngine;
using IxlaRio;

namespace TelroNor {
	public class ZoneData{
		public string strZoneName;
		public int iZoneID;
		public int iOnline;
		public int iCapacity;
		public int iRoomNum;
		public string strMiniVersion;
		public ZoneType eType;
		public string strZoneType;
		public long lMinMoney;
		public long lMaxMoney;
		public long lLowMoneyLimit;
		public long lUpMonyeLimit;
		public long lMaxCarry;
		public int iSmallBlind;
		public int iSeatNum;
		public int iOpenFlag;
		public int iZoneType;
		public long gameOpenCost;
		public long buyinChipsCost;

		/// <summary>
		/// Filled only for SNG zones, from the zone's app metadata bytes.
		/// </summary>
		public MiniGameClientProto.TSngZoneInfo tSngZoneInfo;
		public ZoneData()
		{
		}

		/// <summary>
		/// String2ZoneData reads iZoneType to choose eType, so iZoneType must be assigned before
		/// this call. MsgidListZoneHandle does this.
		/// </summary>
		public void FromByteList(List<byte> vecOpt)
		{
			string _strinfo = ByteVec2String(vecOpt);
			String2ZoneData(_strinfo,this);
		}

		public override string ToString()
		{
			string str = null;
			str += "strZoneNmae=" + strZoneName + "/n";
			str += "iZoneID=" + iZoneID + "/n";
			str += "iCapacity=" + iCapacity + "/n";
			str += "iRoomNum=" + iRoomNum + "/n";
			str += "iOnline=" + iOnline + "/n";
			str += "strMiniVersion=" + strMiniVersion +"/n";
			str += "strZoneType=" + strZoneType +"/n";
			str += "iMinMoney=" + lMinMoney + "/n";
			str += "iMaxMoney=" + lMaxMoney + "/n";
			str += "iLowMoneyLimit=" + lLowMoneyLimit + "/n";
			str += "iUpMonyeLimit=" + lUpMonyeLimit + "/n";
			str += "iSmallBlind=" + iSmallBlind + "/n";
			str += "iSeatNum=" + iSeatNum + "/n";
			str += "iMaxCarry=" + lMaxCarry + "/n";
			str += "iOpenFlag=" + iOpenFlag + "/n";
			str += "iZoneType=" + iZoneType + "/n";
			return str;
		}


		/// <summary>
		/// Converts each byte to one char, so only single-byte text survives intact. An empty list
		/// returns null, and String2ZoneData treats null as an empty string.
		/// </summary>
		public static string ByteVec2String(List<byte> vecOpt)
		{
			string info = null;
			foreach(byte b in vecOpt)
			{
				info += System.Convert.ToChar(b);
			}
			return info;
		}

		/// <summary>
		/// Example: "MinMoney=100;MaxMoney=5000" is lower-cased and split on both ';' and '=' into
		/// ["minmoney","100","maxmoney","5000"]. Each key then takes the element after it. Keys
		/// that are absent leave their fields unchanged. A value that is not numeric makes
		/// long.Parse or int.Parse throw.
		/// </summary>
		private void String2ZoneData(string strinfo,ZoneData zoneinfo)
		{
			// Lower-casing makes key lookup case-insensitive and lets the zone-type checks below
			// compare against lower-case words.
			string infolower = (strinfo ?? "").ToLower();
			string[] strinfos = infolower.Split(';','=');
			
			int find = -1;
			find = FindNextIndexInStringVec("minversion",strinfos);
			if(find != -1)
			{
				zoneinfo.strMiniVersion = strinfos[find];
			}
			find = FindNextIndexInStringVec("zonetype",strinfos);
			if(find != -1)
			{
				zoneinfo.strZoneType = strinfos[find];
			}
			find = FindNextIndexInStringVec("minmoney",strinfos);
			if(find != -1)
			{
				zoneinfo.lMinMoney = long.Parse(strinfos[find]);
			}
			find = FindNextIndexInStringVec("maxmoney",strinfos);
			if(find != -1)
			{
				zoneinfo.lMaxMoney = long.Parse(strinfos[find]);
			}
			find = FindNextIndexInStringVec("roomlowmoneylimit",strinfos);
			if(find != -1)
			{
				zoneinfo.lLowMoneyLimit = long.Parse(strinfos[find]);
			}
			find = FindNextIndexInStringVec("roomupmoneylimit",strinfos);
			if(find != -1)
			{
				zoneinfo.lUpMonyeLimit = long.Parse(strinfos[find]);
			}
			find = FindNextIndexInStringVec("maxcarry",strinfos);
			if(find != -1)
			{
				zoneinfo.lMaxCarry = long.Parse(strinfos[find]);
			}
			find = FindNextIndexInStringVec("smallblind",strinfos);
			if(find != -1)
			{
				zoneinfo.iSmallBlind = int.Parse(strinfos[find]);
			}
			find = FindNextIndexInStringVec("seatnum",strinfos);
			if(find != -1)
			{
				zoneinfo.iSeatNum = int.Parse(strinfos[find]);
			}

			// Type 1 is SNG and any type other than 0 or 1 is ZoneNone. A type-0 zone whose
			// strZoneType is not learner, normal or high keeps its current eType.
			if(zoneinfo.iZoneType == 1)
			{
				zoneinfo.eType = ZoneType.ZoneSNG;
			}
			else if(zoneinfo.iZoneType==0){
				if(zoneinfo.strZoneType=="learner")
				{
					zoneinfo.eType = ZoneType.ClassicLearner;
				}
				else if(zoneinfo.strZoneType=="normal")
				{
					zoneinfo.eType = ZoneType.ClassicNormal;
				}
				else if(zoneinfo.strZoneType == "high")
				{
					zoneinfo.eType = ZoneType.ClassicHigh;
				}
			}
			else
			{
				zoneinfo.eType = ZoneType.ZoneNone;
			}

		}


		/// <summary>
		/// Returns the index just after the first exact match, or -1 if there is no match. A key in
		/// the last position has no value, so it also gives -1.
		/// </summary>
		private int FindNextIndexInStringVec(string str,string[] strinfos)
		{
			for(int i=0;i<strinfos.Length;++i)
			{
				if(strinfos[i]==str && (i+1 < strinfos.Length))
				{
					return i+1;
				}
			}
			return -1;
		}


	}
	//end of class ZoneData


	public class ZoneModel:BaseModel{

		/// <summary>
		/// Starts at 0 and is sent with every request. It is updated only when a reply brings a
		/// different timestamp.
		/// </summary>
		private int iTimeStamp;
		
		private Dictionary<int,ZoneData> m_DicAllZoneData;

		/// <summary>
		/// Replaced only on a full update. A load-only reply keeps the previous list.
		/// </summary>
		public List<int> gameTimes;

		private int _fundRate;

		/// <summary>
		/// Attaches this model as a listener for MSGID_LISTZONE.
		/// </summary>
		public ZoneModel(){
			bGetSuccess = false;
			InitNetEvent(true);
			if(m_DicAllZoneData == null)
			{
				m_DicAllZoneData = new Dictionary<int, ZoneData>();
			}

		}

		private static ZoneModel m_tZoneModelInstance = null;

		/// <summary>
		/// Set once any successful reply has been handled. It is never reset to false afterwards.
		/// </summary>
		public bool bGetSuccess {get;set;}

		public int fundRate
		{
			get
			{
				return _fundRate;
			}
		}

		
		/// <summary>
		/// Sorted by lMaxCarry, smallest first. List.Sort is unstable, so zones with equal
		/// lMaxCarry can come back in any order.
		/// </summary>
		public List<ZoneData> GetListByZoneType(ZoneType type)
		{
			List<ZoneData> lstData = new List<ZoneData>();
			foreach(var data in m_DicAllZoneData)
			{
				if(data.Value.eType == type)
				{
					lstData.Add(data.Value);
				}
			}
			lstData.Sort(CompareZoneDataByMaxCarry);
			return lstData;
		}

		/// <summary>
		/// Returns all stored zones sorted by iSmallBlind, smallest first.
		/// </summary>
		public List<ZoneData> GetList()
		{
			List<ZoneData> lstData = new List<ZoneData>();
			foreach(var data in m_DicAllZoneData)
			{
				lstData.Add(data.Value);
			}

			lstData.Sort(CompareZoneDataBySmallBlind);
			return lstData;
		}
		
		public static ZoneModel instance
		{
			get
			{
				if (m_tZoneModelInstance == null)
				{
					m_tZoneModelInstance = new ZoneModel();
				}
				return m_tZoneModelInstance;
			}
		}

		/// <summary>
		/// Clearing the static reference makes the next instance access build a new model, which
		/// attaches its listener again.
		/// </summary>
		protected override void DestroyInstance ()
		{
			if (null != m_tZoneModelInstance)
			{
				m_tZoneModelInstance.release();
				m_tZoneModelInstance = null;
			}
		}

		private void ResetDicZoneDatas()
		{
			m_DicAllZoneData.Clear();
		}
		
		public void release(){}
		
		protected override void InitEvent(Dictionary<MiniGameClientProto.MSGID, BaseModel.EventHandler> msgidDic,Dictionary<MiniGameHttpProto.CMDID, BaseModel.EventHandler> cmdidDic){
			base.InitEvent(msgidDic, cmdidDic);
			msgidDic.Add(MiniGameClientProto.MSGID.MSGID_LISTZONE, MsgidListZoneHandle);
		}

		private void InitNetEvent(bool bIsAttach)
		{
			EventDispatcherManager.instance.AttachListener <MiniGameClientProto.MSGID>  (this, MiniGameClientProto.MSGID.MSGID_LISTZONE, bIsAttach);
		}

		/// <summary>
		/// Page 0 and 0 zones per page are sent. The timeout is registered against
		/// ModelEvent.ListZone, the same event the success path fires.
		/// </summary>
		public QCoroutiner RequestListZone()
		{
			MiniGameClientProto.MSGID msgid = MiniGameClientProto.MSGID.MSGID_LISTZONE;

			if (IsQCoroutinerRuning (msgid)) {
				TKLog.Debug("msgid listzone is busying");
				return GetQCoroutiner(msgid);
			}

			MiniGameClientProto.TMsgRequestListZone tRequestListZone = new MiniGameClientProto.TMsgRequestListZone();
			tRequestListZone.nGameID = LoginModel.instance.GetGameId();
			tRequestListZone.nPage = 0;
			tRequestListZone.nZoneNumPerPage = 0;
			tRequestListZone.iTimeStamp = iTimeStamp;
			tRequestListZone.iGameVersion = 40050;
			
			AddTimeout (msgid, ModelEvent.ListZone, GameError.NET_TIME_OUT, null);

			return SendMsg(msgid, tRequestListZone, true, true);
		}

		static private int CompareZoneDataByMaxCarry(ZoneData x, ZoneData y)

		{
			if (x.lMaxCarry < y.lMaxCarry)
				return -1;
			else if (x.lMaxCarry > y.lMaxCarry)
				return 1;
			else
				return 0;
		}
		static private int CompareZoneDataBySmallBlind(ZoneData x, ZoneData y)
		{
			if (x.iSmallBlind < y.iSmallBlind)
				return -1;
			else if (x.iSmallBlind > y.iSmallBlind)
				return 1;
			else
				return 0;
		}
		
		/// <summary>
		/// On success the handler updates the fund rate, then either rebuilds or refreshes the
		/// zones. It sets bGetSuccess and fires ListZone with no arguments.
		/// </summary>
		private void MsgidListZoneHandle(object param1,object param2)
		{
			MiniGameClientProto.TMsgResponseListZone tResponseListZone = new MiniGameClientProto.TMsgResponseListZone();
			MiniGameClientProto.ProtoUtil.BytesToJceStruct((byte[])param1, tResponseListZone);
			TKLog.Debug(MiniGameClientProto.ProtoUtil.JceStructToString(tResponseListZone));
			// On failure it shows an info panel and returns without touching the zones,
			// bGetSuccess or the ListZone event.
			if(tResponseListZone.nResultID != 0)
			{
				TKLog.Debug("Failed! tResponseListZone.nResultID=" + tResponseListZone.nResultID);
				InfoPanel.ShowInfoPanel("Failed! tResponseListZone.nResultID=" + tResponseListZone.nResultID);
				return;
			}
			_fundRate = tResponseListZone.iFundRate;
			bool bTotalUpdate = true;
			// A reply whose timestamp differs from the one sent means the zone list changed. The
			// dictionary is emptied before the new list is loaded.
			if(tResponseListZone.iTimeStamp != iTimeStamp)
			{
				ResetDicZoneDatas();
				iTimeStamp = tResponseListZone.iTimeStamp;
			}
			else
			{
				bTotalUpdate = false;
			}
			
			if(bTotalUpdate)
			{
				for(int i=0;i<tResponseListZone.vecZoneList.Count;++i)
				{
					ZoneData zonedata = new ZoneData();
					zonedata.strZoneName = tResponseListZone.vecZoneList[i].strZoneName;
					zonedata.iZoneID = tResponseListZone.vecZoneList[i].iZoneID;
					zonedata.iRoomNum = tResponseListZone.vecZoneList[i].iRoomNum;
					zonedata.iOpenFlag = tResponseListZone.vecZoneList[i].iOpenFlag;
					zonedata.iZoneType = tResponseListZone.vecZoneList[i].iZoneType;
					zonedata.iOnline = tResponseListZone.vecZoneList[i].iOnline;
					zonedata.iCapacity = tResponseListZone.vecZoneList[i].iCapacity;
					zonedata.FromByteList(tResponseListZone.vecZoneList[i].vecOpt);
					zonedata.gameOpenCost = tResponseListZone.vecZoneList[i].iGameOpenCost;
					zonedata.buyinChipsCost = tResponseListZone.vecZoneList[i].iBuyinChipsCost;
					
					// SNG zones whose iOpenFlag is 1 are skipped, as are zones that parsed to
					// ZoneNone.
					if(zonedata.eType == ZoneType.ZoneSNG)
					{
						zonedata.tSngZoneInfo = BytesToTSngZoneInfo(tResponseListZone.vecZoneList[i].vecZoneAppmeta.ToArray());
						if (1 == zonedata.iOpenFlag)
							continue;
					}
					if (ZoneType.ZoneNone == zonedata.eType)
						continue;
					// Assigning through the indexer means a repeated zone ID in one reply keeps
					// the last entry.
					m_DicAllZoneData[zonedata.iZoneID] = zonedata;
				}

				gameTimes = tResponseListZone.vecGameTime;
			}
			else
			{
				// Load-only update: zones not already in the dictionary are ignored.
				for(int i=0;i<tResponseListZone.vecZoneLoadList.Count;++i)
				{
					MiniGameClientProto.TZoneLoadInfo zoneload = tResponseListZone.vecZoneLoadList[i];
					ZoneData zonedata = new ZoneData();
					if(m_DicAllZoneData.TryGetValue(zoneload.iZoneID,out zonedata))
					{
						m_DicAllZoneData[zoneload.iZoneID].iOnline = zoneload.iOnline;
						m_DicAllZoneData[zoneload.iZoneID].iCapacity = zoneload.iCapacity;
					}
				}
				
			}
			
			
			bGetSuccess = true;
			EventDispatcherManager.instance.FireEvent<ModelEvent>(ModelEvent.ListZone, null, null);
		}
		
		/// <summary>
		/// An empty byte array returns a default struct without decoding.
		/// </summary>
		private MiniGameClientProto.TSngZoneInfo BytesToTSngZoneInfo(byte[] bytes)
		{
			MiniGameClientProto.TSngZoneInfo jceStruct = new MiniGameClientProto.TSngZoneInfo();
			if (bytes.Length <= 0)
				return jceStruct;

			MiniGameClientProto.ProtoUtil.BytesToJceStruct(bytes, jceStruct);
			return jceStruct;
		}
	}
	//end of class ZoneModel

}
