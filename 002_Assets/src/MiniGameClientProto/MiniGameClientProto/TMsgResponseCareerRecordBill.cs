/*
 * Describes one bill: a game name, an int id, an open-time string, an int duration and a list of
 * TPlayerRoundInfo, under tags 0 to 4. WriteTo, ReadFrom and Display all walk the fields in that
 * same order.
 */
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace MiniGameClientProto
{
	public sealed class TMsgResponseCareerRecordBill : JceStruct
	{
		public TMsgResponseCareerRecordBill()
		{
		}
		string _strGameName = string.Empty;
		public string strGameName
		{
			get{ return _strGameName;}
			set{ _strGameName = value;}
		}
		int _iBillId = (int)0;
		public int iBillId
		{
			get{ return _iBillId;}
			set{ _iBillId = value;}
		}
		string _strOpenGameTime = string.Empty;
		public string strOpenGameTime
		{
			get{ return _strOpenGameTime;}
			set{ _strOpenGameTime = value;}
		}
		int _iGameDuration = (int)0;
		public int iGameDuration
		{
			get{ return _iGameDuration;}
			set{ _iGameDuration = value;}
		}
		/// <summary>
		/// This property has no initialiser, so the list is null on a new instance.
		/// </summary>
		public List<TPlayerRoundInfo> vecBillInfo {get; set;}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(strGameName, 0);
			_os.Write(iBillId, 1);
			_os.Write(strOpenGameTime, 2);
			_os.Write(iGameDuration, 3);
			_os.Write(vecBillInfo, 4);
		}
		
		/// <summary>
		/// All reads are optional, and each passes the current value in as its default. A tag
		/// absent from the stream therefore leaves a fresh instance with string.Empty, 0 or a null
		/// list.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			strGameName = _is.Read(strGameName, 0, false);
			iBillId = _is.Read(iBillId, 1, false);
			strOpenGameTime = _is.Read(strOpenGameTime, 2, false);
			iGameDuration = _is.Read(iGameDuration, 3, false);
			vecBillInfo = (List<TPlayerRoundInfo>)_is.Read(vecBillInfo, 4, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os,_level);
			_ds.Display(strGameName, "strGameName");
			_ds.Display(iBillId, "iBillId");
			_ds.Display(strOpenGameTime, "strOpenGameTime");
			_ds.Display(iGameDuration, "iGameDuration");
			_ds.Display(vecBillInfo, "vecBillInfo");
		}
	}
}
