/*
 * Defines two JCE records describing network connection data. One is the client's access point
 * with its network and APN names. The other is a server entry with an id, IP, port, supported
 * network type, service type, an optional list of fallback ports and a polling interval. Each
 * writes its fields by tag, reads them back by the same tags and can render them as named text.
 * TAccessSvrInfo mixes required tags 0 to 4 with optional tags 5 and 6, so payloads without the
 * port list or interval still decode.
 */
using System.Text;
using System.Collections.Generic;
using Wup.Jce;
#pragma warning disable 1591, 169, 219
namespace MiniGameHttpProto
{
	public sealed class TAccessPoint : Wup.Jce.JceStruct
	{
		private int _iAccessPoint;
		private string _sNetworkName = default(string);
		private string _sAPNName = default(string);
		/// <summary>
		/// Both strings start empty and iAccessPoint starts at zero; all three tags are required
		/// when reading.
		/// </summary>
		public TAccessPoint()
		{
			sNetworkName = string.Empty;
			sAPNName = string.Empty;
		}
		// /接入点
		public int iAccessPoint
		{
			get
			{
				return _iAccessPoint;
			}
			set
			{
				_iAccessPoint = value;
			}
		}
		// /网络名
		public string sNetworkName
		{
			get
			{
				return _sNetworkName;
			}
			set
			{
				_sNetworkName = value;
			}
		}
		// /APN名
		public string sAPNName
		{
			get
			{
				return _sAPNName;
			}
			set
			{
				_sAPNName = value;
			}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			// /接入点
			_os.Write(this.iAccessPoint, 0);
			// /网络名
			_os.Write(this.sNetworkName, 1);
			// /APN名
			_os.Write(this.sAPNName, 2);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			// /接入点
			this.iAccessPoint = _is.Read(this.iAccessPoint, 0, true);
			// /网络名
			this.sNetworkName = _is.Read(this.sNetworkName, 1, true);
			// /APN名
			this.sAPNName = _is.Read(this.sAPNName, 2, true);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			// /接入点
			_ds.Display(this.iAccessPoint, "iAccessPoint");
			// /网络名
			_ds.Display(this.sNetworkName, "sNetworkName");
			// /APN名
			_ds.Display(this.sAPNName, "sAPNName");
		}
	}

	public sealed class TAccessSvrInfo : Wup.Jce.JceStruct
	{
		private short _svrId;
		private short _svrPort;
		private int _supportedType;
		private int _svrType;
		private string _svrIp = default(string);
		/// <summary>
		/// The interval defaults to 10 both here and in the constructor, so a payload that omits
		/// tag 6 yields 10 rather than 0.
		/// </summary>
		private int _iPollPortInterval = 10;
		public TAccessSvrInfo()
		{
			svrIp = string.Empty;
			iPollPortInterval = 10;
		}
		// /服务器ID
		public short svrId
		{
			get
			{
				return _svrId;
			}
			set
			{
				_svrId = value;
			}
		}
		// /服务器IP
		public string svrIp
		{
			get
			{
				return _svrIp;
			}
			set
			{
				_svrIp = value;
			}
		}
		// /服务器端口号
		public short svrPort
		{
			get
			{
				return _svrPort;
			}
			set
			{
				_svrPort = value;
			}
		}
		// /支持的网络类型,见 E_SUPPROT_NETWORK_TYPE
		public int supportedType
		{
			get
			{
				return _supportedType;
			}
			set
			{
				_supportedType = value;
			}
		}
		// /该服务器承载的业务类型, ENetWorkServerType
		public int svrType
		{
			get
			{
				return _svrType;
			}
			set
			{
				_svrType = value;
			}
		}
		// /端口集合，在连接服务器的时候，默认使用 svrPort。如果建连多次失败，则按照 vecPollPort 顺序进行重试
		public List<short> vecPollPort
		{
			// This auto-property has no initializer, so the list is null until set or read.
			get;
			set;
		}
		// /随机端口每次切换的时差
		public int iPollPortInterval
		{
			get
			{
				return _iPollPortInterval;
			}
			set
			{
				_iPollPortInterval = value;
			}
		}
		/// <summary>
		/// Writes the seven fields in tag order 0 to 6, and ReadFrom must use the same numbers.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.svrId, 0);
			_os.Write(this.svrIp, 1);
			_os.Write(this.svrPort, 2);
			_os.Write(this.supportedType, 3);
			_os.Write(this.svrType, 4);
			_os.Write(this.vecPollPort, 5);
			_os.Write(this.iPollPortInterval, 6);
		}
		/// <summary>
		/// For example, a message carrying only tags 0 to 4 sets the id, IP, port and both types.
		/// It leaves vecPollPort null on a fresh object and keeps iPollPortInterval at 10.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.svrId = _is.Read(this.svrId, 0, true);
			this.svrIp = _is.Read(this.svrIp, 1, true);
			this.svrPort = _is.Read(this.svrPort, 2, true);
			this.supportedType = _is.Read(this.supportedType, 3, true);
			this.svrType = _is.Read(this.svrType, 4, true);
			this.vecPollPort = (List<short>)_is.Read(this.vecPollPort, 5, false);
			this.iPollPortInterval = _is.Read(this.iPollPortInterval, 6, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			// /服务器ID
			_ds.Display(this.svrId, "svrId");
			// /服务器IP
			_ds.Display(this.svrIp, "svrIp");
			// /服务器端口号
			_ds.Display(this.svrPort, "svrPort");
			// /支持的网络类型,见 E_SUPPROT_NETWORK_TYPE
			_ds.Display(this.supportedType, "supportedType");
			// /该服务器承载的业务类型, ENetWorkServerType
			_ds.Display(this.svrType, "svrType");
			// /端口集合，在连接服务器的时候，默认使用 svrPort。如果建连多次失败，则按照 vecPollPort 顺序进行重试
			_ds.Display(this.vecPollPort, "vecPollPort");
			// /随机端口每次切换的时差
			_ds.Display(this.iPollPortInterval, "iPollPortInterval");
		}
	}

}
#pragma warning restore 1591, 169, 219
