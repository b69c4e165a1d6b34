using UnityEngine;

namespace TelroNor
{
	// 常驻对象上的版本升级组件；版本过低由登录结果 320 提示（LoginScene），这里没有别的事
	public class UpgradeMgr : MonoBehaviour
	{
	}
}
