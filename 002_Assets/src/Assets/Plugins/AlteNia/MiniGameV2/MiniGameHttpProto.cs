/*
 * Declares message types that are converted to and from a tagged binary stream through the Wup.Jce
 * base class JceStruct. Each type keeps its fields as properties. WriteTo emits each field under a
 * fixed numeric tag. ReadFrom pulls the same tags back in, and Display renders the fields as
 * indented text for logging. Types nest: some fields hold other structs from this namespace, or
 * lists and maps of them, so encoding a response walks down through the WriteTo and ReadFrom of
 * every nested type. The only contract between peers is the pairing of tag numbers with field
 * types, which WriteTo and ReadFrom must keep identical.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Wup.Jce;
namespace MiniGameHttpProto
{
	/// <summary>
	/// Every tag in this message is read with the flag set to false. An input carrying none of them
	/// still decodes, and the object keeps its defaults: a null list, zero integers and an empty
	/// string.
	/// </summary>
	public sealed class TBodyMProxyListResp : JceStruct
	{
		/// <summary>
		/// List- and struct-typed properties start as null, while string backing fields start as
		/// string.Empty. Code that reads this after a decode must allow for a null list when tag 0
		/// was absent.
		/// </summary>
		public List<TAccessSvrInfo> accessSvrInfos
		{
			get;
			set;
		} = null;

		private int _clientAccessType;
		public int clientAccessType
		{
			get
			{
				return this._clientAccessType;
			}
			set
			{
				this._clientAccessType = value;
			}
		}

		private int _serverListTimeout;
		public int serverListTimeout
		{
			get
			{
				return this._serverListTimeout;
			}
			set
			{
				this._serverListTimeout = value;
			}
		}

		private string _sDefaultIP = string.Empty;
		public string sDefaultIP
		{
			get
			{
				return this._sDefaultIP;
			}
			set
			{
				this._sDefaultIP = value;
			}
		}

		private int _iDefaultPort;
		public int iDefaultPort
		{
			get
			{
				return this._iDefaultPort;
			}
			set
			{
				this._iDefaultPort = value;
			}
		}

		/// <summary>
		/// Writes tags 0 to 4 in ascending order. The (object) cast makes the call pick the general
		/// object overload for the list rather than a typed one. The tag numbers here must match
		/// ReadFrom exactly, or the fields land in the wrong properties on the other side.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write((object)this.accessSvrInfos, 0);
			_os.Write(this.clientAccessType, 1);
			_os.Write(this.serverListTimeout, 2);
			_os.Write(this.sDefaultIP, 3);
			_os.Write(this.iDefaultPort, 4);
		}

		/// <summary>
		/// Each Read call passes the property's current value, which serves as the type to decode
		/// and as the value kept when the optional tag is missing. The list overload returns
		/// object, hence the cast back to List&lt;TAccessSvrInfo&gt;.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.accessSvrInfos = (List<TAccessSvrInfo>)_is.Read(this.accessSvrInfos, 0, false);
			this.clientAccessType = _is.Read(this.clientAccessType, 1, false);
			this.serverListTimeout = _is.Read(this.serverListTimeout, 2, false);
			this.sDefaultIP = _is.Read(this.sDefaultIP, 3, false);
			this.iDefaultPort = _is.Read(this.iDefaultPort, 4, false);
		}

		/// <summary>
		/// Prints the fields in the same order as their tags, each labelled with its property name,
		/// at the indentation given by _level. Nested structs and lists are passed to the generic
		/// Display overloads so their own contents get printed too.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
			jceDisplayer.Display<TAccessSvrInfo>(this.accessSvrInfos, "accessSvrInfos");
			jceDisplayer.Display(this.clientAccessType, "clientAccessType");
			jceDisplayer.Display(this.serverListTimeout, "serverListTimeout");
			jceDisplayer.Display(this.sDefaultIP, "sDefaultIP");
			jceDisplayer.Display(this.iDefaultPort, "iDefaultPort");
		}
	}

	/// <summary>
	/// Both tags are read with the required flag set, so input lacking either the timestamp or the
	/// list is not treated as a valid TBodyMimeReq.
	/// </summary>
	public sealed class TBodyMimeReq : JceStruct
	{
		private int _lastTimestamp;
		public int lastTimestamp
		{
			get
			{
				return this._lastTimestamp;
			}
			set
			{
				this._lastTimestamp = value;
			}
		}

		public List<TMimeReqData> mimeReqData
		{
			get;
			set;
		} = null;

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.lastTimestamp, 0);
			_os.Write((object)this.mimeReqData, 1);
		}

		/// <summary>
		/// Tag 0 is read before tag 1, the same ascending order WriteTo uses. Both calls pass true,
		/// marking these tags as mandatory.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.lastTimestamp = _is.Read(this.lastTimestamp, 0, true);
			this.mimeReqData = (List<TMimeReqData>)_is.Read(this.mimeReqData, 1, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
			jceDisplayer.Display(this.lastTimestamp, "lastTimestamp");
			jceDisplayer.Display<TMimeReqData>(this.mimeReqData, "mimeReqData");
		}
	}

	/// <summary>
	/// Holds a single list under tag 0, which is read as required. The element type TMimeInfo is
	/// decoded through its own ReadFrom.
	/// </summary>
	public sealed class TBodyMimeResp : JceStruct
	{
		public List<TMimeInfo> mimeInfo
		{
			get;
			set;
		} = null;

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write((object)this.mimeInfo, 0);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			this.mimeInfo = (List<TMimeInfo>)_is.Read(this.mimeInfo, 0, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
			jceDisplayer.Display<TMimeInfo>(this.mimeInfo, "mimeInfo");
		}
	}

	/// <summary>
	/// Holds a list of per-command timestamps, a nested access-point struct, two integer type codes
	/// and an optional digest string. Tags 0 to 3 are required on read and tag 4 is optional.
	/// </summary>
	public sealed class TBodyStartReq : JceStruct
	{
		public List<TCmdTimeStampInfo> cmdTimestampInfos
		{
			get;
			set;
		} = null;

		public TAccessPoint accessPoint
		{
			get;
			set;
		} = null;

		private int _svrAccessType;
		public int svrAccessType
		{
			get
			{
				return this._svrAccessType;
			}
			set
			{
				this._svrAccessType = value;
			}
		}

		private int _gameSvrType;
		public int gameSvrType
		{
			get
			{
				return this._gameSvrType;
			}
			set
			{
				this._gameSvrType = value;
			}
		}

		/// <summary>
		/// Starts as string.Empty. If tag 4 is absent on read, that empty value is what remains.
		/// </summary>
		private string _domainIpListMD5 = string.Empty;
		public string domainIpListMD5
		{
			get
			{
				return this._domainIpListMD5;
			}
			set
			{
				this._domainIpListMD5 = value;
			}
		}

		/// <summary>
		/// Each field is written under its tag in ascending order. The casts choose the overloads:
		/// (object) for the list and (JceStruct) for the nested access point, which is encoded
		/// through its own WriteTo.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write((object)this.cmdTimestampInfos, 0);
			_os.Write((JceStruct)this.accessPoint, 1);
			_os.Write(this.svrAccessType, 2);
			_os.Write(this.gameSvrType, 3);
			_os.Write(this.domainIpListMD5, 4);
		}

		/// <summary>
		/// Example: a stream holding tags 0 to 3 but no tag 4 decodes fine, and domainIpListMD5
		/// keeps its prior value, string.Empty on a fresh object. A stream missing tag 2 fails,
		/// because that tag is read with true.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.cmdTimestampInfos = (List<TCmdTimeStampInfo>)_is.Read(this.cmdTimestampInfos, 0, true);
			this.accessPoint = (TAccessPoint)_is.Read(this.accessPoint, 1, true);
			this.svrAccessType = _is.Read(this.svrAccessType, 2, true);
			this.gameSvrType = _is.Read(this.gameSvrType, 3, true);
			this.domainIpListMD5 = _is.Read(this.domainIpListMD5, 4, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
			jceDisplayer.Display<TCmdTimeStampInfo>(this.cmdTimestampInfos, "cmdTimestampInfos");
			jceDisplayer.Display<TAccessPoint>(this.accessPoint, "accessPoint");
			jceDisplayer.Display(this.svrAccessType, "svrAccessType");
			jceDisplayer.Display(this.gameSvrType, "gameSvrType");
			jceDisplayer.Display(this.domainIpListMD5, "domainIpListMD5");
		}
	}

	/// <summary>
	/// The largest message here, with eleven tags (0 to 10). Only tags 0 to 2 (startInfo,
	/// cmdTimestampInfos and uuid) are required on read. Tags 3 to 10 are all optional, so a stream
	/// carrying only the first three still decodes.
	/// </summary>
	public sealed class TBodyStartRsp : JceStruct
	{
		public TStartInfo startInfo
		{
			get;
			set;
		} = null;

		public List<TCmdTimeStampInfo> cmdTimestampInfos
		{
			get;
			set;
		} = null;

		private string _uuid = string.Empty;
		public string uuid
		{
			get
			{
				return this._uuid;
			}
			set
			{
				this._uuid = value;
			}
		}

		private int _svrTimestamp;
		public int svrTimestamp
		{
			get
			{
				return this._svrTimestamp;
			}
			set
			{
				this._svrTimestamp = value;
			}
		}

		public List<TAccessSvrInfo> accessSvrInfos
		{
			get;
			set;
		} = null;

		private int _clientAccessType;
		public int clientAccessType
		{
			get
			{
				return this._clientAccessType;
			}
			set
			{
				this._clientAccessType = value;
			}
		}

		private string _noticeContent = string.Empty;
		public string noticeContent
		{
			get
			{
				return this._noticeContent;
			}
			set
			{
				this._noticeContent = value;
			}
		}

		private string _domainIpListMD5 = string.Empty;
		public string domainIpListMD5
		{
			get
			{
				return this._domainIpListMD5;
			}
			set
			{
				this._domainIpListMD5 = value;
			}
		}

		/// <summary>
		/// Maps a string key to a list of strings. It is encoded under tag 8 through the
		/// IDictionary overload and, like the other collection properties, starts as null.
		/// </summary>
		public Dictionary<string, List<string>> domainIpList
		{
			get;
			set;
		} = null;

		private int _domainIpListFlag;
		public int domainIpListFlag
		{
			get
			{
				return this._domainIpListFlag;
			}
			set
			{
				this._domainIpListFlag = value;
			}
		}

		/// <summary>
		/// Maps integer keys to strings under tag 10. It stays null after ReadFrom when the tag is
		/// absent, because null is the value passed in as the default.
		/// </summary>
		public Dictionary<int, string> clientParams
		{
			get;
			set;
		} = null;

		/// <summary>
		/// The two maps are cast to IDictionary so the map overload of Write is chosen. The lists
		/// go through (object), and startInfo goes through (JceStruct).
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write((JceStruct)this.startInfo, 0);
			_os.Write((object)this.cmdTimestampInfos, 1);
			_os.Write(this.uuid, 2);
			_os.Write(this.svrTimestamp, 3);
			_os.Write((object)this.accessSvrInfos, 4);
			_os.Write(this.clientAccessType, 5);
			_os.Write(this.noticeContent, 6);
			_os.Write(this.domainIpListMD5, 7);
			_os.Write((IDictionary)this.domainIpList, 8);
			_os.Write(this.domainIpListFlag, 9);
			_os.Write((IDictionary)this.clientParams, 10);
		}

		/// <summary>
		/// Tags are read in the same 0 to 10 order used by WriteTo. Example: with only tags 0, 1
		/// and 2 present, svrTimestamp and domainIpListFlag stay 0, the string fields stay empty,
		/// and the list and map properties stay null.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.startInfo = (TStartInfo)_is.Read(this.startInfo, 0, true);
			this.cmdTimestampInfos = (List<TCmdTimeStampInfo>)_is.Read(this.cmdTimestampInfos, 1, true);
			this.uuid = _is.Read(this.uuid, 2, true);
			this.svrTimestamp = _is.Read(this.svrTimestamp, 3, false);
			this.accessSvrInfos = (List<TAccessSvrInfo>)_is.Read(this.accessSvrInfos, 4, false);
			this.clientAccessType = _is.Read(this.clientAccessType, 5, false);
			this.noticeContent = _is.Read(this.noticeContent, 6, false);
			this.domainIpListMD5 = _is.Read(this.domainIpListMD5, 7, false);
			this.domainIpList = (Dictionary<string, List<string>>)_is.Read(this.domainIpList, 8, false);
			this.domainIpListFlag = _is.Read(this.domainIpListFlag, 9, false);
			this.clientParams = (Dictionary<int, string>)_is.Read(this.clientParams, 10, false);
		}

		/// <summary>
		/// Maps are shown through the two-type-argument generic Display, giving keys as string or
		/// int and values as List&lt;string&gt; or string.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
			jceDisplayer.Display<TStartInfo>(this.startInfo, "startInfo");
			jceDisplayer.Display<TCmdTimeStampInfo>(this.cmdTimestampInfos, "cmdTimestampInfos");
			jceDisplayer.Display(this.uuid, "uuid");
			jceDisplayer.Display(this.svrTimestamp, "svrTimestamp");
			jceDisplayer.Display<TAccessSvrInfo>(this.accessSvrInfos, "accessSvrInfos");
			jceDisplayer.Display(this.clientAccessType, "clientAccessType");
			jceDisplayer.Display(this.noticeContent, "noticeContent");
			jceDisplayer.Display(this.domainIpListMD5, "domainIpListMD5");
			jceDisplayer.Display<string, List<string>>(this.domainIpList, "domainIpList");
			jceDisplayer.Display(this.domainIpListFlag, "domainIpListFlag");
			jceDisplayer.Display<int, string>(this.clientParams, "clientParams");
		}
	}

	/// <summary>
	/// All three tags are read as required. A report missing the channel string at tag 2 therefore
	/// fails to decode rather than defaulting.
	/// </summary>
	public sealed class TClientRequestReport : JceStruct
	{
		private string _strMacAdrr = string.Empty;
		public string strMacAdrr
		{
			get
			{
				return this._strMacAdrr;
			}
			set
			{
				this._strMacAdrr = value;
			}
		}

		/// <summary>
		/// List of TRequestRecord entries under tag 1, each encoded by that type's own methods. It
		/// starts as null until set or read.
		/// </summary>
		public List<TRequestRecord> vecReport
		{
			get;
			set;
		} = null;

		private string _strChannelType = string.Empty;
		public string strChannelType
		{
			get
			{
				return this._strChannelType;
			}
			set
			{
				this._strChannelType = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.strMacAdrr, 0);
			_os.Write((object)this.vecReport, 1);
			_os.Write(this.strChannelType, 2);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			this.strMacAdrr = _is.Read(this.strMacAdrr, 0, true);
			this.vecReport = (List<TRequestRecord>)_is.Read(this.vecReport, 1, true);
			this.strChannelType = _is.Read(this.strChannelType, 2, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
			jceDisplayer.Display(this.strMacAdrr, "strMacAdrr");
			jceDisplayer.Display<TRequestRecord>(this.vecReport, "vecReport");
			jceDisplayer.Display(this.strChannelType, "strChannelType");
		}
	}

	/// <summary>
	/// Both tags are optional on read. An empty input yields ret 0 and buffer string.Empty.
	/// </summary>
	public sealed class TClientSetting : JceStruct
	{
		private int _ret;
		public int ret
		{
			get
			{
				return this._ret;
			}
			set
			{
				this._ret = value;
			}
		}

		private string _buffer = string.Empty;
		public string buffer
		{
			get
			{
				return this._buffer;
			}
			set
			{
				this._buffer = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.ret, 0);
			_os.Write(this.buffer, 1);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			this.ret = _is.Read(this.ret, 0, false);
			this.buffer = _is.Read(this.buffer, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
			jceDisplayer.Display(this.ret, "ret");
			jceDisplayer.Display(this.buffer, "buffer");
		}
	}

	/// <summary>
	/// Pairs a decoded header struct with a body kept as a List&lt;byte&gt;. Nothing in this type
	/// interprets the bytes. Both tags are required on read.
	/// </summary>
	public sealed class TCmdRsp : JceStruct
	{
		public TCmdRspHead cmdRspHead
		{
			get;
			set;
		} = null;

		public List<byte> cmdRspBody
		{
			get;
			set;
		} = null;

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write((JceStruct)this.cmdRspHead, 0);
			_os.Write((object)this.cmdRspBody, 1);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			this.cmdRspHead = (TCmdRspHead)_is.Read(this.cmdRspHead, 0, true);
			// The body is returned as object by the list overload and cast to List<byte>, so each
			// element is a single byte value.
			this.cmdRspBody = (List<byte>)_is.Read(this.cmdRspBody, 1, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
			jceDisplayer.Display<TCmdRspHead>(this.cmdRspHead, "cmdRspHead");
			jceDisplayer.Display<byte>(this.cmdRspBody, "cmdRspBody");
		}
	}

	/// <summary>
	/// Tags 0 and 1 (cmdId and cmdResultId) are required on read. reason, timestamp and seqNo are
	/// optional and keep their defaults (empty string, 0, 0) when absent.
	/// </summary>
	public sealed class TCmdRspHead : JceStruct
	{
		/// <summary>
		/// Declared as short, so WriteTo and ReadFrom resolve to the short overloads. Changing this
		/// to int would change which overload runs on both sides.
		/// </summary>
		private short _cmdId;
		public short cmdId
		{
			get
			{
				return this._cmdId;
			}
			set
			{
				this._cmdId = value;
			}
		}

		private int _cmdResultId;
		public int cmdResultId
		{
			get
			{
				return this._cmdResultId;
			}
			set
			{
				this._cmdResultId = value;
			}
		}

		private string _reason = string.Empty;
		public string reason
		{
			get
			{
				return this._reason;
			}
			set
			{
				this._reason = value;
			}
		}

		private int _timestamp;
		public int timestamp
		{
			get
			{
				return this._timestamp;
			}
			set
			{
				this._timestamp = value;
			}
		}

		/// <summary>
		/// A 64-bit value written and read through the long overloads. Unlike the int timestamp
		/// before it, it is not narrowed.
		/// </summary>
		private long _seqNo;
		public long seqNo
		{
			get
			{
				return this._seqNo;
			}
			set
			{
				this._seqNo = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.cmdId, 0);
			_os.Write(this.cmdResultId, 1);
			_os.Write(this.reason, 2);
			_os.Write(this.timestamp, 3);
			_os.Write(this.seqNo, 4);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			this.cmdId = _is.Read(this.cmdId, 0, true);
			this.cmdResultId = _is.Read(this.cmdResultId, 1, true);
			this.reason = _is.Read(this.reason, 2, false);
			this.timestamp = _is.Read(this.timestamp, 3, false);
			this.seqNo = _is.Read(this.seqNo, 4, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
			jceDisplayer.Display(this.cmdId, "cmdId");
			jceDisplayer.Display(this.cmdResultId, "cmdResultId");
			jceDisplayer.Display(this.reason, "reason");
			jceDisplayer.Display(this.timestamp, "timestamp");
			jceDisplayer.Display(this.seqNo, "seqNo");
		}
	}

	/// <summary>
	/// A small pair of command number and timestamp, both required. Lists of it appear in
	/// TBodyStartReq at tag 0 and in TBodyStartRsp at tag 1.
	/// </summary>
	public sealed class TCmdTimeStampInfo : JceStruct
	{
		private short _nCmd;
		public short nCmd
		{
			get
			{
				return this._nCmd;
			}
			set
			{
				this._nCmd = value;
			}
		}

		private int _iTimeStamp;
		public int iTimeStamp
		{
			get
			{
				return this._iTimeStamp;
			}
			set
			{
				this._iTimeStamp = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.nCmd, 0);
			_os.Write(this.iTimeStamp, 1);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			this.nCmd = _is.Read(this.nCmd, 0, true);
			this.iTimeStamp = _is.Read(this.iTimeStamp, 1, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
			jceDisplayer.Display(this.nCmd, "nCmd");
			jceDisplayer.Display(this.iTimeStamp, "iTimeStamp");
		}
	}

	/// <summary>
	/// Carries a time string and a raw byte list. Both are required on read, and the byte list
	/// starts as null until it is assigned.
	/// </summary>
	public sealed class TCrashReport : JceStruct
	{
		private string _sTime = string.Empty;
		public string sTime
		{
			get
			{
				return this._sTime;
			}
			set
			{
				this._sTime = value;
			}
		}

		public List<byte> vecBuf
		{
			get;
			set;
		} = null;

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.sTime, 0);
			_os.Write((object)this.vecBuf, 1);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			this.sTime = _is.Read(this.sTime, 0, true);
			this.vecBuf = (List<byte>)_is.Read(this.vecBuf, 1, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
			jceDisplayer.Display(this.sTime, "sTime");
			jceDisplayer.Display<byte>(this.vecBuf, "vecBuf");
		}
	}

	/// <summary>
	/// Two integer codes, both required on read, written in tag order 0 then 1.
	/// </summary>
	public sealed class TDownLoadReq : JceStruct
	{
		private int _iDownloadType;
		public int iDownloadType
		{
			get
			{
				return this._iDownloadType;
			}
			set
			{
				this._iDownloadType = value;
			}
		}

		private int _iUpdateType;
		public int iUpdateType
		{
			get
			{
				return this._iUpdateType;
			}
			set
			{
				this._iUpdateType = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iDownloadType, 0);
			_os.Write(this.iUpdateType, 1);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			this.iDownloadType = _is.Read(this.iDownloadType, 0, true);
			this.iUpdateType = _is.Read(this.iUpdateType, 1, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
			jceDisplayer.Display(this.iDownloadType, "iDownloadType");
			jceDisplayer.Display(this.iUpdateType, "iUpdateType");
		}
	}

	/// <summary>
	/// Holds one required integer result under tag 0.
	/// </summary>
	public sealed class TDownLoadRsp : JceStruct
	{
		private int _iRet;
		public int iRet
		{
			get
			{
				return this._iRet;
			}
			set
			{
				this._iRet = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iRet, 0);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			this.iRet = _is.Read(this.iRet, 0, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
			jceDisplayer.Display(this.iRet, "iRet");
		}
	}

	/// <summary>
	/// Tags 0 to 2 (platform, channel and scrRes) are required on read. Only uuid at tag 3 is
	/// optional, so it stays string.Empty when the sender omits it.
	/// </summary>
	public sealed class TExtHead : JceStruct
	{
		private short _platform;
		public short platform
		{
			get
			{
				return this._platform;
			}
			set
			{
				this._platform = value;
			}
		}

		private string _channel = string.Empty;
		public string channel
		{
			get
			{
				return this._channel;
			}
			set
			{
				this._channel = value;
			}
		}

		private string _scrRes = string.Empty;
		public string scrRes
		{
			get
			{
				return this._scrRes;
			}
			set
			{
				this._scrRes = value;
			}
		}

		private string _uuid = string.Empty;
		public string uuid
		{
			get
			{
				return this._uuid;
			}
			set
			{
				this._uuid = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.platform, 0);
			_os.Write(this.channel, 1);
			_os.Write(this.scrRes, 2);
			_os.Write(this.uuid, 3);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			this.platform = _is.Read(this.platform, 0, true);
			this.channel = _is.Read(this.channel, 1, true);
			this.scrRes = _is.Read(this.scrRes, 2, true);
			this.uuid = _is.Read(this.uuid, 3, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
			jceDisplayer.Display(this.platform, "platform");
			jceDisplayer.Display(this.channel, "channel");
			jceDisplayer.Display(this.scrRes, "scrRes");
			jceDisplayer.Display(this.uuid, "uuid");
		}
	}

	/// <summary>
	/// Tags 0, 1, 2, 4 and 5 are used, and all five are read as required. Tag 3 is not used by
	/// either WriteTo or ReadFrom; tag numbers only have to match between the two methods, not run
	/// without gaps.
	/// </summary>
	public sealed class TFlashScreenMsg : JceStruct
	{
		private long _uID;
		public long uID
		{
			get
			{
				return this._uID;
			}
			set
			{
				this._uID = value;
			}
		}

		private long _uTime;
		public long uTime
		{
			get
			{
				return this._uTime;
			}
			set
			{
				this._uTime = value;
			}
		}

		private string _strPicUrl = string.Empty;
		public string strPicUrl
		{
			get
			{
				return this._strPicUrl;
			}
			set
			{
				this._strPicUrl = value;
			}
		}

		/// <summary>
		/// The global:: qualifier points this at TAction in the MiniGameActionProto namespace, so
		/// that type must derive from JceStruct for the cast in WriteTo and ReadFrom to hold.
		/// </summary>
		public global::MiniGameActionProto.TAction stAction
		{
			get;
			set;
		} = null;

		private string _strTitle = string.Empty;
		public string strTitle
		{
			get
			{
				return this._strTitle;
			}
			set
			{
				this._strTitle = value;
			}
		}

		/// <summary>
		/// Writing jumps from tag 2 straight to tag 4. ReadFrom asks for the same numbers, so the
		/// pair stays consistent.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.uID, 0);
			_os.Write(this.uTime, 1);
			_os.Write(this.strPicUrl, 2);
			_os.Write((JceStruct)this.stAction, 4);
			_os.Write(this.strTitle, 5);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			this.uID = _is.Read(this.uID, 0, true);
			this.uTime = _is.Read(this.uTime, 1, true);
			this.strPicUrl = _is.Read(this.strPicUrl, 2, true);
			// Read as required under tag 4 and cast from the object result to the concrete TAction
			// type.
			this.stAction = (global::MiniGameActionProto.TAction)_is.Read(this.stAction, 4, true);
			this.strTitle = _is.Read(this.strTitle, 5, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
			jceDisplayer.Display(this.uID, "uID");
			jceDisplayer.Display(this.uTime, "uTime");
			jceDisplayer.Display(this.strPicUrl, "strPicUrl");
			jceDisplayer.Display<global::MiniGameActionProto.TAction>(this.stAction, "stAction");
			jceDisplayer.Display(this.strTitle, "strTitle");
		}
	}

	/// <summary>
	/// Nests a TUserProfile at tag 0. Tags 0 to 2 are required and uAvatarId at tag 3 is optional,
	/// defaulting to 0 when absent.
	/// </summary>
	public sealed class TFriendRankInfo : JceStruct
	{
		public TUserProfile stProfile
		{
			get;
			set;
		} = null;

		private long _lValue;
		public long lValue
		{
			get
			{
				return this._lValue;
			}
			set
			{
				this._lValue = value;
			}
		}

		private long _lRankIdx;
		public long lRankIdx
		{
			get
			{
				return this._lRankIdx;
			}
			set
			{
				this._lRankIdx = value;
			}
		}

		private long _uAvatarId;
		public long uAvatarId
		{
			get
			{
				return this._uAvatarId;
			}
			set
			{
				this._uAvatarId = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write((JceStruct)this.stProfile, 0);
			_os.Write(this.lValue, 1);
			_os.Write(this.lRankIdx, 2);
			_os.Write(this.uAvatarId, 3);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			this.stProfile = (TUserProfile)_is.Read(this.stProfile, 0, true);
			this.lValue = _is.Read(this.lValue, 1, true);
			this.lRankIdx = _is.Read(this.lRankIdx, 2, true);
			this.uAvatarId = _is.Read(this.uAvatarId, 3, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
			jceDisplayer.Display<TUserProfile>(this.stProfile, "stProfile");
			jceDisplayer.Display(this.lValue, "lValue");
			jceDisplayer.Display(this.lRankIdx, "lRankIdx");
			jceDisplayer.Display(this.uAvatarId, "uAvatarId");
		}
	}

	/// <summary>
	/// Twelve tags, 0 to 11. Tags 0 to 5 are required on read and tags 6 to 11 are optional, so
	/// only the profile, coin balance, two state codes, state data and login time must be present.
	/// </summary>
	public sealed class TFriendRichInfo : JceStruct
	{
		public TUserProfile stProfile
		{
			get;
			set;
		} = null;

		private long _lCoinBallance;
		public long lCoinBallance
		{
			get
			{
				return this._lCoinBallance;
			}
			set
			{
				this._lCoinBallance = value;
			}
		}

		/// <summary>
		/// Like eHaveSendCoin below, this is a short and is encoded through the short overloads.
		/// </summary>
		private short _eFriGameState;
		public short eFriGameState
		{
			get
			{
				return this._eFriGameState;
			}
			set
			{
				this._eFriGameState = value;
			}
		}

		private short _eHaveSendCoin;
		public short eHaveSendCoin
		{
			get
			{
				return this._eHaveSendCoin;
			}
			set
			{
				this._eHaveSendCoin = value;
			}
		}

		private string _sGameStateData = string.Empty;
		public string sGameStateData
		{
			get
			{
				return this._sGameStateData;
			}
			set
			{
				this._sGameStateData = value;
			}
		}

		private int _iLastLoginTime;
		public int iLastLoginTime
		{
			get
			{
				return this._iLastLoginTime;
			}
			set
			{
				this._iLastLoginTime = value;
			}
		}

		private int _isBlockFollow;
		public int isBlockFollow
		{
			get
			{
				return this._isBlockFollow;
			}
			set
			{
				this._isBlockFollow = value;
			}
		}

		private int _isFollowMutual;
		public int isFollowMutual
		{
			get
			{
				return this._isFollowMutual;
			}
			set
			{
				this._isFollowMutual = value;
			}
		}

		private long _uAvatarId;
		public long uAvatarId
		{
			get
			{
				return this._uAvatarId;
			}
			set
			{
				this._uAvatarId = value;
			}
		}

		private string _sTableKey = string.Empty;
		public string sTableKey
		{
			get
			{
				return this._sTableKey;
			}
			set
			{
				this._sTableKey = value;
			}
		}

		private string _sTablePassword = string.Empty;
		public string sTablePassword
		{
			get
			{
				return this._sTablePassword;
			}
			set
			{
				this._sTablePassword = value;
			}
		}

		private long _lGiftID;
		public long lGiftID
		{
			get
			{
				return this._lGiftID;
			}
			set
			{
				this._lGiftID = value;
			}
		}

		/// <summary>
		/// The nested profile is cast to JceStruct so its own WriteTo encodes it inside tag 0. The
		/// remaining fields follow in ascending tag order up to 11.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write((JceStruct)this.stProfile, 0);
			_os.Write(this.lCoinBallance, 1);
			_os.Write(this.eFriGameState, 2);
			_os.Write(this.eHaveSendCoin, 3);
			_os.Write(this.sGameStateData, 4);
			_os.Write(this.iLastLoginTime, 5);
			_os.Write(this.isBlockFollow, 6);
			_os.Write(this.isFollowMutual, 7);
			_os.Write(this.uAvatarId, 8);
			_os.Write(this.sTableKey, 9);
			_os.Write(this.sTablePassword, 10);
			_os.Write(this.lGiftID, 11);
		}

		/// <summary>
		/// Example: a stream carrying tags 0 to 5 decodes, leaving isBlockFollow, isFollowMutual,
		/// uAvatarId and lGiftID at 0 and sTableKey and sTablePassword empty. A stream without tag
		/// 5 fails, because iLastLoginTime is required.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.stProfile = (TUserProfile)_is.Read(this.stProfile, 0, true);
			this.lCoinBallance = _is.Read(this.lCoinBallance, 1, true);
			this.eFriGameState = _is.Read(this.eFriGameState, 2, true);
			this.eHaveSendCoin = _is.Read(this.eHaveSendCoin, 3, true);
			this.sGameStateData = _is.Read(this.sGameStateData, 4, true);
			this.iLastLoginTime = _is.Read(this.iLastLoginTime, 5, true);
			this.isBlockFollow = _is.Read(this.isBlockFollow, 6, false);
			this.isFollowMutual = _is.Read(this.isFollowMutual, 7, false);
			this.uAvatarId = _is.Read(this.uAvatarId, 8, false);
			this.sTableKey = _is.Read(this.sTableKey, 9, false);
			this.sTablePassword = _is.Read(this.sTablePassword, 10, false);
			this.lGiftID = _is.Read(this.lGiftID, 11, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
			jceDisplayer.Display<TUserProfile>(this.stProfile, "stProfile");
			jceDisplayer.Display(this.lCoinBallance, "lCoinBallance");
			jceDisplayer.Display(this.eFriGameState, "eFriGameState");
			jceDisplayer.Display(this.eHaveSendCoin, "eHaveSendCoin");
			jceDisplayer.Display(this.sGameStateData, "sGameStateData");
			jceDisplayer.Display(this.iLastLoginTime, "iLastLoginTime");
			jceDisplayer.Display(this.isBlockFollow, "isBlockFollow");
			jceDisplayer.Display(this.isFollowMutual, "isFollowMutual");
			jceDisplayer.Display(this.uAvatarId, "uAvatarId");
			jceDisplayer.Display(this.sTableKey, "sTableKey");
			jceDisplayer.Display(this.sTablePassword, "sTablePassword");
			jceDisplayer.Display(this.lGiftID, "lGiftID");
		}
	}

	/// <summary>
	/// A subset of the TFriendRichInfo fields under its own numbering from 0 to 3, with all four
	/// tags required. The two types share field names, but the tag numbers differ between them.
	/// </summary>
	public sealed class TFriendStateInfo : JceStruct
	{
		public TUserProfile stProfile
		{
			get;
			set;
		} = null;

		private short _eFriGameState;
		public short eFriGameState
		{
			get
			{
				return this._eFriGameState;
			}
			set
			{
				this._eFriGameState = value;
			}
		}

		private string _sGameStateData = string.Empty;
		public string sGameStateData
		{
			get
			{
				return this._sGameStateData;
			}
			set
			{
				this._sGameStateData = value;
			}
		}

		private int _iLastLoginTime;
		public int iLastLoginTime
		{
			get
			{
				return this._iLastLoginTime;
			}
			set
			{
				this._iLastLoginTime = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write((JceStruct)this.stProfile, 0);
			_os.Write(this.eFriGameState, 1);
			_os.Write(this.sGameStateData, 2);
			_os.Write(this.iLastLoginTime, 3);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			// The profile is read as a nested required struct under tag 0 and cast back to
			// TUserProfile. The following three fields are also required and read in tag order.
			this.stProfile = (TUserProfile)_is.Read(this.stProfile, 0, true);
			this.eFriGameState = _is.Read(this.eFriGameState, 1, true);
			this.sGameStateData = _is.Read(this.sGameStateData, 2, true);
			this.iLastLoginTime = _is.Read(this.iLastLoginTime, 3, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
			jceDisplayer.Display<TUserProfile>(this.stProfile, "stProfile");
			jceDisplayer.Display(this.eFriGameState, "eFriGameState");
			jceDisplayer.Display(this.sGameStateData, "sGameStateData");
			jceDisplayer.Display(this.iLastLoginTime, "iLastLoginTime");
		}
	}
}
