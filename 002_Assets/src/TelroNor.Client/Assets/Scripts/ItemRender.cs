/*
 * List item base whose data setter schedules a redraw for the next LateUpdate.
 */
namespace TelroNor
{
	// 列表项：source、index、count 先设，设 data 时刷新
	public class ItemRender : BaseUI
	{
		public int index;
		public int count;
		public object[] source;
		private object _data;

		public object data
		{
			get
			{
				return _data;
			}
			set
			{
				_data = value;
				InvalidView();
			}
		}
	}
}
