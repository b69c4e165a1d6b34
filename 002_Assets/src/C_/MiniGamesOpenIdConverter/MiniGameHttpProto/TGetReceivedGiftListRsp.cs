/*
 * Received-gift list response holding a short result, a list of TSenderInfo, a map from long keys
 * to TGiftDesc, and three int limits: iEffectiveDays, iMaxGetGiftNum and iMaxSendGiftNum. All six
 * tags, 0 to 5, are required on read, and WriteTo writes them in that order.
 */
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace MiniGameHttpProto
{
	public sealed class TGetReceivedGiftListRsp : JceStruct
	{
		public TGetReceivedGiftListRsp()
		{
		}

		/// <summary>
		/// A short rather than an int, unlike the eResult fields in the rank responses.
		/// </summary>
		short _iResult = (short)0;
		public short iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}

		public List<TSenderInfo> vecSendInfo { get; set; }

		/// <summary>
		/// Keyed by long. Nothing in this type links the keys to the entries of vecSendInfo.
		/// </summary>
		public Dictionary<long, TGiftDesc> mapGiftDesc { get; set; }

		int _iEffectiveDays = (int)0;
		public int iEffectiveDays
		{
			get { return _iEffectiveDays; }
			set { _iEffectiveDays = value; }
		}

		int _iMaxGetGiftNum = (int)0;
		public int iMaxGetGiftNum
		{
			get { return _iMaxGetGiftNum; }
			set { _iMaxGetGiftNum = value; }
		}

		int _iMaxSendGiftNum = (int)0;
		public int iMaxSendGiftNum
		{
			get { return _iMaxSendGiftNum; }
			set { _iMaxSendGiftNum = value; }
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(iResult, 0);
			_os.Write((object)vecSendInfo, 1);
			// The IDictionary cast selects the map overload of Write, while the list on tag 1 goes
			// through the object overload.
			_os.Write((System.Collections.IDictionary)mapGiftDesc, 2);
			_os.Write(iEffectiveDays, 3);
			_os.Write(iMaxGetGiftNum, 4);
			_os.Write(iMaxSendGiftNum, 5);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			// A missing tag anywhere in this run of six required reads is treated as an error.
			iResult = _is.Read(iResult, 0, true);
			vecSendInfo = (List<TSenderInfo>)_is.Read(vecSendInfo, 1, true);
			mapGiftDesc = (Dictionary<long, TGiftDesc>)_is.Read(mapGiftDesc, 2, true);
			iEffectiveDays = _is.Read(iEffectiveDays, 3, true);
			iMaxGetGiftNum = _is.Read(iMaxGetGiftNum, 4, true);
			iMaxSendGiftNum = _is.Read(iMaxSendGiftNum, 5, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iResult, "iResult");
			_ds.Display(vecSendInfo, "vecSendInfo");
			_ds.Display(mapGiftDesc, "mapGiftDesc");
			_ds.Display(iEffectiveDays, "iEffectiveDays");
			_ds.Display(iMaxGetGiftNum, "iMaxGetGiftNum");
			_ds.Display(iMaxSendGiftNum, "iMaxSendGiftNum");
		}

	}
}
