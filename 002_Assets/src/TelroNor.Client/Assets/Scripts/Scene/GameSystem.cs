/*
 * Creates the network connection at Awake, keeps it through scene loads, ticks it every frame and
 * passes app pause and resume on to it.
 */
using UnityEngine;
using IxlaRio;

namespace TelroNor
{
	// 常驻对象上的系统组件：持有网络连接和场景管理，每帧驱动连接
	public class GameSystem : MonoBehaviour
	{
		public static GameSystem instance;
		public NetConnectionLorretra connection;
		public SceneManager sceneManager;

		void Awake()
		{
			instance = this;
			connection = new NetConnectionLorretra();
			sceneManager = SceneManager.instance;
			SitdownHandle.Instance.enabled = true;	// 坐下结果、重新坐下从登录起就要处理
			DontDestroyOnLoad(gameObject);
		}

		void Update()
		{
			connection.Update();
		}

		void OnApplicationPause(bool isPause)
		{
			connection.NotifyApplicationPause(isPause);
		}
	}
}
