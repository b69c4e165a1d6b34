using System.Text;
using Wup.Jce;
#pragma warning disable 1591, 169, 219
namespace MiniGameHttpProto
{
	/// <summary>
	/// 游戏进程访问接入服http的协议接口
	/// 所有的jce结构以T开头
	/// </summary>
	public sealed class TBodyMProxyListReq : Wup.Jce.JceStruct
	{
		private int _gameSvrType;
		/// <summary>
		/// accessPoint has no default and stays null after construction. ReadFrom requires tag 0
		/// and casts the result to TAccessPoint. gameSvrType carries ENetWorkServerType values such
		/// as 20 or 270.
		/// </summary>
		public TBodyMProxyListReq()
		{
		}
		// /客户端网络信息
		public TAccessPoint accessPoint
		{
			get;
			set;
		}
		// /待请求的游戏服务器类型, ENetWorkServerType
		// EGameClientSvr = 20,    /*游戏客户端<---->密友服*/
		// EGameSvrSelfSvr = 270,  /*密友服<---->接入服*/
		public int gameSvrType
		{
			get
			{
				return _gameSvrType;
			}
			set
			{
				_gameSvrType = value;
			}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			// /客户端网络信息
			_os.Write(this.accessPoint, 0);
			// /待请求的游戏服务器类型, ENetWorkServerType
			// EGameClientSvr = 20,    /*游戏客户端<---->密友服*/
			// EGameSvrSelfSvr = 270,  /*密友服<---->接入服*/
			_os.Write(this.gameSvrType, 1);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			// /客户端网络信息
			this.accessPoint = (TAccessPoint)_is.Read(this.accessPoint, 0, true);
			// /待请求的游戏服务器类型, ENetWorkServerType
			// EGameClientSvr = 20,    /*游戏客户端<---->密友服*/
			// EGameSvrSelfSvr = 270,  /*密友服<---->接入服*/
			this.gameSvrType = _is.Read(this.gameSvrType, 1, true);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			// /客户端网络信息
			_ds.Display(this.accessPoint, "accessPoint");
			// /待请求的游戏服务器类型, ENetWorkServerType
			// EGameClientSvr = 20,    /*游戏客户端<---->密友服*/
			// EGameSvrSelfSvr = 270,  /*密友服<---->接入服*/
			_ds.Display(this.gameSvrType, "gameSvrType");
		}
	}

}
#pragma warning restore 1591, 169, 219
