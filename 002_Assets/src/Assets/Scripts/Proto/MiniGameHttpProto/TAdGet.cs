/*
 * Describes the JCE messages for fetching announcement or ad entries grouped by location. A
 * TBodyAdReq sends the client's last timestamp and an optional list of location ids. A TBodyAdResp
 * returns a list of TAdLocationInfo, each holding a location id and its list of TAdInfo entries.
 * Nested records pass through the list overloads of the JCE streams, so the element type in each
 * cast must match what was written. Reads mix required and optional tags, which decides which
 * fields a shorter payload may omit.
 */
using System.Text;
using System.Collections.Generic;
using Wup.Jce;
#pragma warning disable 1591, 169, 219
namespace MiniGameHttpProto
{
	/// <summary>
	/// 公告消息协议接口
	/// </summary>
	public sealed class TAdInfo : Wup.Jce.JceStruct
	{
		private int _reportId;
		private int _adType;
		private int _orderFlag;
		private int _gameId;
		private int _actionType;
		private int _startTime;
		private int _endTime;
		private string _content = default(string);
		private string _actionDes = default(string);
		private string _picSrc = default(string);
		/// <summary>
		/// Only the three strings start empty. The seven int fields start at zero, and ReadFrom
		/// keeps that zero for optional tags 7 to 9 when they are absent.
		/// </summary>
		public TAdInfo()
		{
			content = string.Empty;
			actionDes = string.Empty;
			picSrc = string.Empty;
		}
		// 内容(图文进入游戏需要带上:?from=2&adpos=1001/1, from=2表示从游戏牛牛来，adpos是locationid，后面是adid)
		public string content
		{
			get
			{
				return _content;
			}
			set
			{
				_content = value;
			}
		}
		// 按钮文案
		public string actionDes
		{
			get
			{
				return _actionDes;
			}
			set
			{
				_actionDes = value;
			}
		}
		// 上报ID
		public int reportId
		{
			get
			{
				return _reportId;
			}
			set
			{
				_reportId = value;
			}
		}
		// 广告类型(1素材，2专区地址)
		public int adType
		{
			get
			{
				return _adType;
			}
			set
			{
				_adType = value;
			}
		}
		// 图片地址，对应的为图文
		public string picSrc
		{
			get
			{
				return _picSrc;
			}
			set
			{
				_picSrc = value;
			}
		}
		// 排序字段
		public int orderFlag
		{
			get
			{
				return _orderFlag;
			}
			set
			{
				_orderFlag = value;
			}
		}
		// 游戏ID
		public int gameId
		{
			get
			{
				return _gameId;
			}
			set
			{
				_gameId = value;
			}
		}
		//  1：非下载，2：下载类型
		public int actionType
		{
			get
			{
				return _actionType;
			}
			set
			{
				_actionType = value;
			}
		}
		// 开始时间
		public int startTime
		{
			get
			{
				return _startTime;
			}
			set
			{
				_startTime = value;
			}
		}
		// 结束时间
		public int endTime
		{
			get
			{
				return _endTime;
			}
			set
			{
				_endTime = value;
			}
		}
		/// <summary>
		/// Tags follow this write order, not the order the properties are declared in. For example,
		/// content is tag 0 and reportId is tag 2, although reportId's property appears after
		/// actionDes. Keep ReadFrom's tags in step with these.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.content, 0);
			_os.Write(this.actionDes, 1);
			_os.Write(this.reportId, 2);
			_os.Write(this.adType, 3);
			_os.Write(this.picSrc, 4);
			_os.Write(this.orderFlag, 5);
			_os.Write(this.gameId, 6);
			_os.Write(this.actionType, 7);
			_os.Write(this.startTime, 8);
			_os.Write(this.endTime, 9);
		}
		/// <summary>
		/// Tags 0 to 6 are required and 7 to 9 optional. A payload that stops after gameId still
		/// decodes, leaving actionType, startTime and endTime at their prior values.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.content = _is.Read(this.content, 0, true);
			this.actionDes = _is.Read(this.actionDes, 1, true);
			this.reportId = _is.Read(this.reportId, 2, true);
			this.adType = _is.Read(this.adType, 3, true);
			this.picSrc = _is.Read(this.picSrc, 4, true);
			this.orderFlag = _is.Read(this.orderFlag, 5, true);
			this.gameId = _is.Read(this.gameId, 6, true);
			this.actionType = _is.Read(this.actionType, 7, false);
			this.startTime = _is.Read(this.startTime, 8, false);
			this.endTime = _is.Read(this.endTime, 9, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			// 内容(图文进入游戏需要带上:?from=2&adpos=1001/1, from=2表示从游戏牛牛来，adpos是locationid，后面是adid)
			_ds.Display(this.content, "content");
			// 按钮文案
			_ds.Display(this.actionDes, "actionDes");
			// 上报ID
			_ds.Display(this.reportId, "reportId");
			// 广告类型(1素材，2专区地址)
			_ds.Display(this.adType, "adType");
			// 图片地址，对应的为图文
			_ds.Display(this.picSrc, "picSrc");
			// 排序字段
			_ds.Display(this.orderFlag, "orderFlag");
			// 游戏ID
			_ds.Display(this.gameId, "gameId");
			//  1：非下载，2：下载类型
			_ds.Display(this.actionType, "actionType");
			// 开始时间
			_ds.Display(this.startTime, "startTime");
			// 结束时间
			_ds.Display(this.endTime, "endTime");
		}
	}

	public sealed class TAdLocationInfo : Wup.Jce.JceStruct
	{
		private int _adLocationId;
		/// <summary>
		/// adLocationId starts at zero and the adInfo list stays null until set or read.
		/// </summary>
		public TAdLocationInfo()
		{
		}
		// 广告位ID
		public int adLocationId
		{
			get
			{
				return _adLocationId;
			}
			set
			{
				_adLocationId = value;
			}
		}
		// 广告信息
		public System.Collections.Generic.List<TAdInfo> adInfo
		{
			get;
			set;
		}
		public override void WriteTo(JceOutputStream _os)
		{
			// 广告位ID
			_os.Write(this.adLocationId, 0);
			// 广告信息
			_os.Write(this.adInfo, 1);
		}
		/// <summary>
		/// Both tags are required; the entry list comes back from Read and is cast to
		/// List&lt;TAdInfo&gt;.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			// 广告位ID
			this.adLocationId = _is.Read(this.adLocationId, 0, true);
			// 广告信息
			this.adInfo = (List<TAdInfo>)_is.Read(this.adInfo, 1, true);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			// 广告位ID
			_ds.Display(this.adLocationId, "adLocationId");
			// 广告信息
			_ds.Display(this.adInfo, "adInfo");
		}
	}

	public sealed class TBodyAdReq : Wup.Jce.JceStruct
	{
		private int _lastTimestamp;
		public TBodyAdReq()
		{
		}
		// 客户端broadcast时间的时间戳
		public int lastTimestamp
		{
			get
			{
				return _lastTimestamp;
			}
			set
			{
				_lastTimestamp = value;
			}
		}
		// 5频道.10列表页，20详情页
		public System.Collections.Generic.List<int> adLocationId
		{
			get;
			set;
		}
		public override void WriteTo(JceOutputStream _os)
		{
			// 客户端broadcast时间的时间戳
			_os.Write(this.lastTimestamp, 0);
			// 5频道.10列表页，20详情页
			_os.Write(this.adLocationId, 1);
		}
		/// <summary>
		/// lastTimestamp is required but the location list is optional. A request without tag 1
		/// leaves adLocationId as it was, which is null on a fresh object.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			// 客户端broadcast时间的时间戳
			this.lastTimestamp = _is.Read(this.lastTimestamp, 0, true);
			// 5频道.10列表页，20详情页
			this.adLocationId = (System.Collections.Generic.List<int>)_is.Read(this.adLocationId, 1, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			// 客户端broadcast时间的时间戳
			_ds.Display(this.lastTimestamp, "lastTimestamp");
			// 5频道.10列表页，20详情页
			_ds.Display(this.adLocationId, "adLocationId");
		}
	}

	public sealed class TBodyAdResp : Wup.Jce.JceStruct
	{
		public TBodyAdResp()
		{
		}
		// 广告ID
		public System.Collections.Generic.List<TAdLocationInfo> adLocation
		{
			get;
			set;
		}
		/// <summary>
		/// Writes the whole nested list under tag 0, so each location and its entries are encoded
		/// inside that one field.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			// 广告ID
			_os.Write(this.adLocation, 0);
		}
		/// <summary>
		/// The response has a single required tag, so a payload without it is not accepted even if
		/// it is otherwise well formed.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			// 广告ID
			this.adLocation = (System.Collections.Generic.List<TAdLocationInfo>)_is.Read(this.adLocation, 0, true);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			// 广告ID
			_ds.Display(this.adLocation, "adLocation");
		}
	}

}
#pragma warning restore 1591, 169, 219
