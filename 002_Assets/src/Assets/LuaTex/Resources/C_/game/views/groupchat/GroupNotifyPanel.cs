/*
 * Shows group notifications newest first. Showing the panel sets the back target and asks
 * GroupModel for the notifications. The OnGroupNotify event then invalidates the view, and the
 * redraw copies the model's message list, reverses it and hands it to the grid.
 */
using System.Collections.Generic;
using IxlaRio;

namespace TelroNor
{
	// 群通知：邀请我入群、申请入我的群（GroupNotifyItem），从动态进入，返回动态
	public class GroupNotifyPanel : MainNextPanel
	{
		public BaseGrid notifyList;

		public override void ShowPanel ()
		{
			base.ShowPanel ();

			backPanel = "DynamicPanel";
			GroupModel.Instance.RequestGroupNotify ();
		}

		protected override void InitEvent (Dictionary<ModelEvent, BaseScene.EventHandler> dic)
		{
			base.InitEvent (dic);

			dic.Add (ModelEvent.OnGroupNotify, OnGroupNotifyHandler);
		}

		void OnGroupNotifyHandler(object param1, object param2)
		{
			InvalidView ();
		}

		protected override void UpdateView ()
		{
			base.UpdateView ();

			// The list is copied before Reverse so that the order of the list held by GroupModel
			// stays unchanged.
			List<MiniGameClientProto.TGroupNotify> list = new List<MiniGameClientProto.TGroupNotify> (GroupModel.Instance.resGroupNotify.vecGroupMsgList);
			list.Reverse ();
			notifyList.source = list.ToArray ();
		}
	}
}
