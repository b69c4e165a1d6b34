/*
 * Holds short result codes, where TIMEOUT reuses the GameError value narrowed to short.
 */
namespace TelroNor
{
	// 通用结果码
	public class EC
	{
		public const short SUCCESS = 0;
		public const short TIMEOUT = (short)GameError.NET_TIME_OUT;  // 1100，模型超时时带出
	}
}
