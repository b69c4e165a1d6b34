/*
 * Static read-only colors with alpha 1, shared without creating an instance.
 */
using UnityEngine;

namespace TelroNor
{
	// 盈亏颜色：赢红输绿
	public class TelroNorConst
	{
		public static readonly Color RED_COLOR = new Color(0.91f, 0.25f, 0.22f);
		public static readonly Color GREEN_COLOR = new Color(0.2f, 0.7f, 0.3f);
	}
}
