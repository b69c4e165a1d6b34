/*
 * Defines three independent Jce structs: a score-change record, a holder for an Android simulator
 * error code and a user-info record. Each is serialized by tag in WriteTo, read back in ReadFrom
 * and dumped by Display. Tags run from 0 upward in declaration order, and ReadFrom reuses the same
 * numbers, so changing a tag on only one side breaks decoding.
 */
using Wup.Jce; 
using System.Text;
namespace MiniGameClientProto  
{
	public sealed class TAdditionalScoreChgInfo : JceStruct
	{
		public TAdditionalScoreChgInfo()
		{
		}
		short _sAdditionSchoreChgID = (short)(0); 

		public short sAdditionSchoreChgID
		{
			get{ return _sAdditionSchoreChgID;}
			set{ _sAdditionSchoreChgID = value;}
		}
		int _iChgScore = (int)(0); 

		public int iChgScore
		{
			get{ return _iChgScore;}
			set{ _iChgScore = value;}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(sAdditionSchoreChgID, 0);
			_os.Write(iChgScore, 1);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			// Both tags are required, so a payload missing either the short id or the int score
			// fails to decode.
			sAdditionSchoreChgID = (short)_is.Read(sAdditionSchoreChgID, 0, true);
			iChgScore = (int)_is.Read(iChgScore, 1, true);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(sAdditionSchoreChgID, "sAdditionSchoreChgID");
			_ds.Display(iChgScore, "iChgScore");
		}
	}

	public sealed class TAndroidSimulatorInfo : JceStruct
	{
		public TAndroidSimulatorInfo()
		{
		}
		int _iAndroidSimulatorErrCode = (int)(0); 

		public int iAndroidSimulatorErrCode
		{
			get{ return _iAndroidSimulatorErrCode;}
			set{ _iAndroidSimulatorErrCode = value;}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(iAndroidSimulatorErrCode, 0);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			iAndroidSimulatorErrCode = (int)_is.Read(iAndroidSimulatorErrCode, 0, true);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iAndroidSimulatorErrCode, "iAndroidSimulatorErrCode");
		}
	}

	public sealed class TApolloUserInfo : JceStruct
	{
		public TApolloUserInfo()
		{
		}
		int _uidtype = (int)(0); 

		public int uidtype
		{
			get{ return _uidtype;}
			set{ _uidtype = value;}
		}
		long _uin = (long)(0); 

		public long uin
		{
			get{ return _uin;}
			set{ _uin = value;}
		}
		/// <summary>
		/// The string fields start as empty strings, so unset values still encode and display as
		/// empty text rather than null.
		/// </summary>
		string _sOpenId = "";

		public string sOpenId
		{
			get{ return _sOpenId;}
			set{ _sOpenId = value;}
		}
		int _gameId = (int)(0); 

		public int gameId
		{
			get{ return _gameId;}
			set{ _gameId = value;}
		}
		int _iMemberId = (int)(0); 

		public int iMemberId
		{
			get{ return _iMemberId;}
			set{ _iMemberId = value;}
		}
		string _AccessUrl = "";

		public string AccessUrl
		{
			get{ return _AccessUrl;}
			set{ _AccessUrl = value;}
		}
		string _RoomKey = "";

		public string RoomKey
		{
			get{ return _RoomKey;}
			set{ _RoomKey = value;}
		}
		/// <summary>
		/// Writes all seven fields, including the two that ReadFrom treats as optional, so a reader
		/// expecting tags 5 and 6 always finds them in output from this class.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(uidtype, 0);
			_os.Write(uin, 1);
			_os.Write(sOpenId, 2);
			_os.Write(gameId, 3);
			_os.Write(iMemberId, 4);
			_os.Write(AccessUrl, 5);
			_os.Write(RoomKey, 6);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			// Tags 0 to 4 are required and tags 5 and 6 are optional. A payload that ends after
			// iMemberId still decodes, leaving AccessUrl and RoomKey at their current values (""
			// on a new instance).
			uidtype = (int)_is.Read(uidtype, 0, true);
			uin = (long)_is.Read(uin, 1, true);
			sOpenId = (string)_is.Read(sOpenId, 2, true);
			gameId = (int)_is.Read(gameId, 3, true);
			iMemberId = (int)_is.Read(iMemberId, 4, true);
			AccessUrl = (string)_is.Read(AccessUrl, 5, false);
			RoomKey = (string)_is.Read(RoomKey, 6, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(uidtype, "uidtype");
			_ds.Display(uin, "uin");
			_ds.Display(sOpenId, "sOpenId");
			_ds.Display(gameId, "gameId");
			_ds.Display(iMemberId, "iMemberId");
			_ds.Display(AccessUrl, "AccessUrl");
			_ds.Display(RoomKey, "RoomKey");
		}
	}
	
}
