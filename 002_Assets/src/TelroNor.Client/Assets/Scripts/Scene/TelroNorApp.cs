/*
 * Stops the device screen from sleeping, set once in Awake.
 */
using UnityEngine;

namespace TelroNor
{
	// 常驻对象上的应用组件：游戏中不息屏
	public class TelroNorApp : MonoBehaviour
	{
		void Awake()
		{
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
		}
	}
}
