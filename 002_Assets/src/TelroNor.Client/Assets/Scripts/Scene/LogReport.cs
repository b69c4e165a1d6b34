/*
 * Holds the last awakened LogReport in the static instance field; sendDailyLog and sendCrashLog
 * pass their tag to StartUpload, which only writes it to the debug log.
 */
using UnityEngine;
using IxlaRio;

namespace TelroNor
{
	// 常驻对象上的日志上报；没有日志服务器，上报请求只记进日志
	public class LogReport : MonoBehaviour
	{
		public static LogReport instance;

		void Awake()
		{
			instance = this;
		}

		public void StartUpload(string tag)
		{
			TKLog.Debug("LogReport upload: " + tag);
		}

		public void sendDailyLog()
		{
			StartUpload("daily");
		}

		public void sendCrashLog()
		{
			StartUpload("crash");
		}
	}
}
