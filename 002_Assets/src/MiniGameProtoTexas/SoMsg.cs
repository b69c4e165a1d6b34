/*
 * Envelope for a game message, made of a short version, a byte command id, the payload as a list
 * of bytes, a timestamp and a long round id, under Jce tags 0 to 4. This type keeps the payload as
 * raw bytes and never interprets it.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;
namespace MiniGameProtoTexas
{
	public sealed class SoMsg : JceStruct
	{
		public SoMsg()
		{
		}
		
		public short nVer
		{
			get
			{
				return _nVer;
			}
			set
			{
				_nVer = value;
			}
		}
		
		public byte nCmd
		{
			get
			{
				return _nCmd;
			}
			set
			{
				_nCmd = value;
			}
		}
		
		/// <summary>
		/// The payload has no initializer, so it is null until it is assigned or read.
		/// </summary>
		public List< byte > vecMsgData
		{
			get;
			set;
		}
		
		public int timestamp
		{
			get
			{
				return _timestamp;
			}
			set
			{
				_timestamp = value;
			}
		}
		
		public long gameRountId
		{
			get
			{
				return _gameRountId;
			}
			set
			{
				_gameRountId = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(nVer, 0);
			_os.Write(nCmd, 1);
			_os.Write(vecMsgData, 2);
			_os.Write(timestamp, 3);
			_os.Write(gameRountId, 4);
		}
		
		
		public override void ReadFrom(JceInputStream _is)
		{
			// Version, command and payload (tags 0 to 2) are required.
			nVer = (short) _is.Read(nVer, 0, true);
			nCmd = (byte) _is.Read(nCmd, 1, true);
			vecMsgData = (List< byte >) _is.Read(vecMsgData, 2, true);
			// Tags 3 and 4 are optional. If a sender omits them, timestamp and gameRountId keep
			// their current values, which are 0 on a new object.
			timestamp = (int) _is.Read(timestamp, 3, false);
			gameRountId = (long) _is.Read(gameRountId, 4, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(nVer, "nVer");
			_ds.Display(nCmd, "nCmd");
			_ds.Display(vecMsgData, "vecMsgData");
			_ds.Display(timestamp, "timestamp");
			_ds.Display(gameRountId, "gameRountId");
		}
		
		private short _nVer = 0;
		private byte _nCmd = 0x0;
		private int _timestamp = 0;
		private long _gameRountId = 0;
	}
}
