/*
 * Virtualized list that mixes string section titles with GroupData rows, each kind from its own
 * PoolObjectManager (component 0 for groups, 1 for titles). InitListView keeps _itemChildren
 * index-aligned with source and reuses a renderer only when its old data is of the same kind.
 * Heights and positions come from running counts of rows and titles rather than a walk per index.
 * AdjustmentItemActiveVertical runs at the end of InitListView and, after large scrolls, from
 * UpdatePos; it creates or hides rows by their distance from the scroll position.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TelroNor
{
    public class MyGroupGrid : BaseGrid
    {
        protected PoolObjectManager _titleItemPoolManager;
        /// <summary>
        /// Running counts of group rows and titles already passed in InitListView. ResetItemRender
        /// reads them to place the next row, so they are updated only after each slot has been
        /// handled.
        /// </summary>
        protected int itemCount;
        protected int titleCount;

        public int titleItemHeight = 40;

        protected override void Awake()
        {
            base.Awake();
            _poolManager = GetComponents<PoolObjectManager>()[0];
            _titleItemPoolManager = GetComponents<PoolObjectManager>()[1];
        }
        protected override void InitListView()
        {
            itemCount = 0;
            titleCount = 0;
            float totalHeight = 0;
            for (int i = 0; i < source.Length; i++)
            {

                //已经显示大于3屏的时候，不再显示其他的
                if (totalHeight > ViewHeihgt * (mPageCounts + 1))
                {
                    // Slots beyond the threshold become null placeholders. An existing renderer
                    // there goes back to the title pool for string data and to the group pool
                    // otherwise.
                    if (_itemChildren.Count <= i)//先创建列表
                    {
                        _itemChildren.Add(null);
                    }
                    else//再修改，不再要的
                    {
                        var outOfRange = _itemChildren[i];
                        if (outOfRange != null)
                        {
                            if (outOfRange.data is string)
                            {
                                _titleItemPoolManager.DestroyItem(outOfRange.gameObject);
                            }
                            else
                            {
                                _poolManager.DestroyItem(outOfRange.gameObject);
                            }
                        }
                        _itemChildren[i] = null;
                    }
                }
                else if (_itemChildren.Count <= i)//先创建列表
                {
                    _itemChildren.Add(CreateItemRender(source[i], i));
                }
                else if (_itemChildren[i] == null)
                {
                    var temp = CreateItemRender(source[i], i);
                    _itemChildren[i] = temp;
                }
                else//再修改，不再要的
                {
                    //两种类型的
                    if (_itemChildren[i].data is string)
                    {
                        if (source[i] is string)
                        {
                            ResetItemRender(_itemChildren[i], i, source[i]);
                        }
                        else
                        {
                            var outOfRange = _itemChildren[i];
                            _titleItemPoolManager.DestroyItem(outOfRange.gameObject);
                            _itemChildren[i] = CreateItemRender(source[i], i);
                        }
                    }
                    else if (_itemChildren[i].data is GroupData)
                    {
                        if (source[i] is GroupData)
                        {
                            ResetItemRender(_itemChildren[i], i, source[i]);
                        }
                        else
                        {
                            var outOfRange = _itemChildren[i];
                            _poolManager.DestroyItem(outOfRange.gameObject);
                            _itemChildren[i] = CreateItemRender(source[i], i);
                        }
                    }
                }
                // A slot counts as a title when source holds a string there, and as a group row
                // otherwise.
                if (source[i] is string)
                {
                    titleCount++;
                }
                else
                {
                    itemCount++;
                }
                // Height after this slot. For example, OffSetTop 0, ItemHeight 100,
                // titleItemHeight 40, row gap 10, one title and three groups give 3 * 110 + 1 * 50
                // = 380. It is compared with the threshold at the next slot, so the slot that
                // crosses it is still created.
                totalHeight = OffSetTop + itemCount * (ItemHeight + m_RowGap) + titleCount * (titleItemHeight + m_RowGap);
            }
            //多余移除
            while (_itemChildren.Count > source.Length)
            {
                // Extra trailing slots are removed at index source.Length, and live renderers go
                // back to the pool matching their data kind.
                var outOfRange = _itemChildren[source.Length];
                _itemChildren.RemoveAt(source.Length);
                if (outOfRange != null)
                {
                    if (outOfRange.data is string)
                    {
                        _titleItemPoolManager.DestroyItem(outOfRange.gameObject);
                    }
                    else
                    {
                        _poolManager.DestroyItem(outOfRange.gameObject);
                    }
                }

            }
            //reset content size
            _rectTransform.sizeDelta = new Vector2(ViewWidth, totalHeight);
            _rectTransform.offsetMin = new Vector2(0, _rectTransform.offsetMin.y);
            _rectTransform.offsetMax = new Vector2(0, _rectTransform.offsetMax.y);
            preY = _rectTransform.localPosition.y;
            AdjustmentItemActiveVertical();
        }

        /// <summary>
        /// Any data that is not GroupData gets a title renderer.
        /// </summary>
        protected override ItemRender CreateItemRender(object itemData, int index)
        {
            GameObject instance;

            if (itemData is GroupData)
            {
                instance = _poolManager.GetGameObject(gameObject.GetComponent<RectTransform>());
            }
            else
            {
                instance = _titleItemPoolManager.GetGameObject(gameObject.GetComponent<RectTransform>());
            }
            ItemRender render = instance.GetComponent<ItemRender>();

            ResetItemRender(render, index, itemData);
            return instance.GetComponent<ItemRender>();
        }

        protected override void ResetItemRender(ItemRender itemRender, int index, object itemData)
        {
            var _transform = itemRender.gameObject.GetComponent<RectTransform>();
            // The position comes from the count fields, not from the index. Inside InitListView
            // they cover only the earlier slots, so with the sizes above, one title and two groups
            // put this row at -(50 + 2 * 110) = -270.
            float y = -(itemCount * (ItemHeight + m_RowGap) + titleCount * (titleItemHeight + m_RowGap));
            _transform.localPosition = new Vector3(0, y, 0);
            _transform.offsetMin = new Vector2(0, _transform.offsetMin.y);
            _transform.offsetMax = new Vector2(0, _transform.offsetMax.y);
            itemRender.index = index;
            itemRender.count = source.Length;
            itemRender.source = source;
            itemRender.data = itemData;
        }

        /// <summary>
        /// Same scroll threshold as the message grid: the window is re-checked only after a move of
        /// more than ViewHeihgt * mPageCounts + 1.
        /// </summary>
        protected override void UpdatePos()
        {
            if (source == null || source.Length == 0)
            {
                return;
            }
            var thisY = _rectTransform.localPosition.y;
            //随时判断显示list
            if (Mathf.Abs(preY - thisY) > ViewHeihgt * mPageCounts + 1)
            {
                AdjustmentItemActiveVertical();
                preY = thisY;
            }
        }

        /// <summary>
        /// Local counts shadow the fields, so this walk starts from zero. Each slot's y comes from
        /// the counts of earlier slots, and thisY is reduced by OffSetTop before the window test,
        /// which uses the same bounds as the message grid.
        /// </summary>
        protected override void AdjustmentItemActiveVertical()
        {
            int itemCount = 0;
            int titleCount = 0;
            var thisY = _rectTransform.localPosition.y;//获取grid的位置
            thisY -= OffSetTop;
            //y 显示的偏移位置
            for (int i = 0; i < _itemChildren.Count; i++)
            {
                var y = -(itemCount * (ItemHeight + m_RowGap) + titleCount * (titleItemHeight + m_RowGap));
                ItemRender ir = _itemChildren[i];
                if (ir == null)
                {
                    //超过范围必须创建 因为创建规则是远小近大

                    if (thisY - ViewHeihgt * mPageCounts < (Mathf.Abs(y) + ItemHeight) && thisY + ViewHeihgt * (mPageCounts + 1) > Mathf.Abs(y))//如果超出范围就不创建
                    {
                        ir = CreateItemRender(source[i], i);
                        _itemChildren[i] = ir;
                        // CreateItemRender placed the row from the count fields, which hold totals
                        // for the whole list once InitListView has finished, so the row is moved
                        // to the y computed here.
                        ir.transform.localPosition = new Vector3(0, y, 0);
                        ir.GetComponent<RectTransform>().offsetMin = new Vector2(0, ir.GetComponent<RectTransform>().offsetMin.y);
                        ir.GetComponent<RectTransform>().offsetMax = new Vector2(0, ir.GetComponent<RectTransform>().offsetMax.y);

                    }
                }
                else
                {
                    //小于超过范围
                    if (thisY - ViewHeihgt * mPageCounts > (Mathf.Abs(y) + ItemHeight))
                    {
                        _itemChildren[i] = null;
                        ir.gameObject.SetActive(false);
                    }
                    //大于超过范围
                    if (Mathf.Abs(y) > ViewHeihgt * (mPageCounts + 1) + thisY)
                    {
                        _itemChildren[i] = null;
                        ir.gameObject.SetActive(false);
                    }
                }

                if (source[i] is GroupData)
                {
                    itemCount++;
                }
                else
                {
                    titleCount++;
                }

            }
        }

        protected override void OnDestroy()
        {

            _titleItemPoolManager = null;
            base.OnDestroy();
        }
    }
}
