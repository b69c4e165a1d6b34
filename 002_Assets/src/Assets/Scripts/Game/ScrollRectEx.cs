using UnityEngine.UI;

namespace TelroNor
{
	// 可被子类改写拖动处理（OnBeginDrag/OnDrag/OnEndDrag）的 ScrollRect
	public class ScrollRectEx : ScrollRect
	{
	}
}
