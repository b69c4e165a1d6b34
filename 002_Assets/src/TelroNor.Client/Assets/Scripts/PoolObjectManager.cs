/*
 * Hands out copies of one prefab and reuses hidden copies before making new ones.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TelroNor
{
	// 对象池：一个列表的一种项。隐藏（SetActive(false)）或 DestroyItem 的项下次再用
	public class PoolObjectManager : MonoBehaviour
	{
		public GameObject prefab;
		private List<GameObject> items = new List<GameObject>();

		public GameObject GetGameObject(RectTransform parent)
		{
			GameObject item = null;
			// Destroyed objects compare equal to null in Unity, so they are dropped before the
			// search for a hidden item.
			items.RemoveAll(go => go == null);
			foreach(GameObject go in items)
			{
				if(!go.activeSelf)
				{
					item = go;
					break;
				}
			}
			if(item == null)
			{
				item = Instantiate(prefab) as GameObject;
				items.Add(item);
			}
			// Passing false keeps the prefab's local layout under the new parent instead of its
			// world position.
			item.transform.SetParent(parent, false);
			item.transform.localScale = Vector3.one;
			item.SetActive(true);
			return item;
		}

		public void DestroyItem(GameObject item)
		{
			item.SetActive(false);
		}

		// 池里的项全部销毁
		public void ClearPool()
		{
			foreach(GameObject go in items)
			{
				Destroy(go);
			}
			items.Clear();
		}
	}
}
