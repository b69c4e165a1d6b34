/*
 * Base for scrolling lists whose subclasses fill the three empty hooks. This class calls them when
 * data is assigned, and once per frame while both the item list and the data are set.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TelroNor
{
	// 滚动列表：设 m_Datas 时重建（UpdateBySetDatas），滚动时 UpdateDisplayWithPosition 增删可见项
	public class BaseList : BaseUI
	{
		public RectTransform scrollContainer;
		public int ItemHeight = 100;
		protected float m_OffSetY;
		protected List<ItemRender> itemChildren;
		private object[] _datas;

		public object[] m_Datas
		{
			get
			{
				return _datas;
			}
			set
			{
				// Every assignment triggers a rebuild, even with the same array or with null, and
				// UpdateBySetDatas runs right away inside the setter.
				_datas = value;
				UpdateBySetDatas();
			}
		}

		protected override void InitUI()
		{
			base.InitUI();
			m_OffSetY = scrollContainer.localPosition.y;
		}

		protected override void LateUpdate()
		{
			base.LateUpdate();
			if(itemChildren != null && m_Datas != null)
			{
				UpdateDisplayWithPosition();
			}
		}

		protected virtual void UpdateBySetDatas()
		{
		}

		protected virtual ItemRender CreateItemRender(object itemData, int index)
		{
			return null;
		}

		protected virtual void UpdateDisplayWithPosition()
		{
		}
	}
}
