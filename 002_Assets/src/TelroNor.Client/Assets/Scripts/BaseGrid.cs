/*
 * Shows a virtualized vertical list whose rows come from a PoolObjectManager. Setting source calls
 * InvalidView, and UpdateView, when source is non-null, rebuilds the row slots in InitListView and
 * sizes the content rect. In LateUpdate, UpdatePos re-runs AdjustmentItemActiveVertical after
 * enough scrolling, so renders exist only within a window of pages around the view and other slots
 * stay null. Scrolling past the bottom raises onRefreshData once, and it cannot fire again until
 * UpdateView clears isRefreshing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TelroNor
{
	// 竖向列表：项从对象池（本对象上的 PoolObjectManager）取出，按 ItemHeight 排下来，只建可见的几屏
	public class BaseGrid : BaseUI
	{
		public int ItemHeight = 100;
		public int m_RowGap = 0;
		public int ViewWidth = 720;
		/// <summary>
		/// ViewHeihgt sizes the window of built rows, while m_ViewHeight only sets the bottom-pull
		/// threshold in UpdatePos.
		/// </summary>
		public int ViewHeihgt = 1280;
		public int m_ViewHeight = 1280;
		public int mPageCounts = 2;
		public float OffSetTop = 0;
		// 为真时拉过底部会发出 onRefreshData（加载下一页）
		public bool showRefreshGO = false;
		public event Action onRefreshData;

		/// <summary>
		/// There is one slot per source entry, and a null slot means that row currently has no
		/// render.
		/// </summary>
		protected List<ItemRender> _itemChildren;
		protected PoolObjectManager _poolManager;
		protected RectTransform _rectTransform;
		protected float preY;
		private object[] _source;
		private bool isRefreshing;
		private const float REFRESH_DISTANCE = 80;

		public object[] source
		{
			get
			{
				return _source;
			}
			set
			{
				_source = value;
				InvalidView();
			}
		}

		protected override void Awake()
		{
			base.Awake();
			_rectTransform = GetComponent<RectTransform>();
			_itemChildren = new List<ItemRender>();
			_poolManager = GetComponent<PoolObjectManager>();
		}

		protected override void OnDestroy()
		{
			_itemChildren.Clear();
			_poolManager = null;
			base.OnDestroy();
		}

		protected override void LateUpdate()
		{
			base.LateUpdate();
			UpdatePos();
		}

		protected override void UpdateView()
		{
			base.UpdateView();
			if(source != null)
			{
				isRefreshing = false;
				InitListView();
			}
		}

		protected virtual void InitListView()
		{
			for(int i = 0; i < source.Length; i++)
			{
				if(i < _itemChildren.Count && _itemChildren[i] != null)
				{
					ResetItemRender(_itemChildren[i], i, source[i]);
				}
				else
				{
					// The first build ignores the scroll position and creates rows whose top lies
					// within ViewHeihgt*(mPageCounts+1). With the defaults that is 3840, which
					// covers rows 0 to 38 at 100 each. The adjustment at the end then corrects for
					// the actual position.
					ItemRender render = i * (ItemHeight + m_RowGap) > ViewHeihgt * (mPageCounts + 1) ? null : CreateItemRender(source[i], i);
					if(i < _itemChildren.Count)
					{
						_itemChildren[i] = render;
					}
					else
					{
						_itemChildren.Add(render);
					}
				}
			}
			// When source shrinks, the trailing slots are dropped and their renders returned to
			// the pool.
			while(_itemChildren.Count > source.Length)
			{
				ItemRender render = _itemChildren[source.Length];
				_itemChildren.RemoveAt(source.Length);
				if(render != null)
				{
					_poolManager.DestroyItem(render.gameObject);
				}
			}
			// The content height is OffSetTop + count*(ItemHeight+m_RowGap), so 50 rows of 100
			// with no gap give 5000 + OffSetTop.
			_rectTransform.sizeDelta = new Vector2(ViewWidth, OffSetTop + source.Length * (ItemHeight + m_RowGap));
			_rectTransform.offsetMin = new Vector2(0, _rectTransform.offsetMin.y);
			_rectTransform.offsetMax = new Vector2(0, _rectTransform.offsetMax.y);
			preY = _rectTransform.localPosition.y;
			AdjustmentItemActiveVertical();
		}

		protected virtual ItemRender CreateItemRender(object itemData, int index)
		{
			GameObject item = _poolManager.GetGameObject(_rectTransform);
			ItemRender render = item.GetComponent<ItemRender>();
			ResetItemRender(render, index, itemData);
			return render;
		}

		protected virtual void ResetItemRender(ItemRender itemRender, int index, object itemData)
		{
			RectTransform rect = itemRender.GetComponent<RectTransform>();
			// Row i sits at y = -i*(ItemHeight+m_RowGap), stacked downward. Zeroing the horizontal
			// offsets pins the row's left and right edges to its anchors.
			rect.localPosition = new Vector3(0, -index * (ItemHeight + m_RowGap), 0);
			rect.offsetMin = new Vector2(0, rect.offsetMin.y);
			rect.offsetMax = new Vector2(0, rect.offsetMax.y);
			itemRender.index = index;
			itemRender.count = source.Length;
			itemRender.source = source;
			itemRender.data = itemData;
		}

		// 滚动时调整可见项；拉过底部时请求更多数据
		protected virtual void UpdatePos()
		{
			if(source == null || source.Length == 0)
			{
				return;
			}
			float curY = _rectTransform.localPosition.y;
			// The window is re-evaluated only after the content moves more than one ItemHeight;
			// m_RowGap is not counted here.
			if(Mathf.Abs(preY - curY) > ItemHeight)
			{
				AdjustmentItemActiveVertical();
				preY = curY;
			}
			// The threshold is max(0, content height - m_ViewHeight) + 80. With 5000 of content
			// and the default 1280, the event fires once y passes 3800.
			if(showRefreshGO && !isRefreshing && curY > Mathf.Max(0, _rectTransform.sizeDelta.y - m_ViewHeight) + REFRESH_DISTANCE)
			{
				isRefreshing = true;
				if(onRefreshData != null)
				{
					onRefreshData();
				}
			}
		}

		// 离可见区超过 mPageCounts 屏的项放回池里，进来的项从池里取
		protected virtual void AdjustmentItemActiveVertical()
		{
			float curY = _rectTransform.localPosition.y - OffSetTop;
			for(int i = 0; i < _itemChildren.Count; i++)
			{
				float top = i * (ItemHeight + m_RowGap);
				// A row counts as visible if it overlaps the band from ViewHeihgt*mPageCounts
				// above curY to ViewHeihgt*(mPageCounts+1) below it. At curY 0 with the defaults,
				// that is rows whose top is under 3840.
				bool visible = curY - ViewHeihgt * mPageCounts < top + ItemHeight && top < curY + ViewHeihgt * (mPageCounts + 1);
				if(_itemChildren[i] == null && visible)
				{
					_itemChildren[i] = CreateItemRender(source[i], i);
				}
				else if(_itemChildren[i] != null && !visible)
				{
					_poolManager.DestroyItem(_itemChildren[i].gameObject);
					_itemChildren[i] = null;
				}
			}
		}
	}
}
