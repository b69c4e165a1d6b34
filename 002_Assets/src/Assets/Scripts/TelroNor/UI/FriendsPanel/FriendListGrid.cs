/*
 * A recycling grid for a list that mixes two row kinds: string entries become title rows of
 * titleItemHeight, and TFriendRichInfo entries become friend rows of ItemHeight. Each kind comes
 * from its own PoolObjectManager. InitListView walks the source, piling up heights. It builds or
 * reuses renders only for entries inside a window of (mPageCounts + 1) view heights, keeps null
 * placeholders for the rest, trims extra slots and sizes the content. AdjustmentItemActiveVertical
 * then creates rows that scroll into the window and hides rows that leave it. UpdatePos runs it
 * again after a large enough scroll.
 */
using UnityEngine;

namespace TelroNor
{
    public class FriendListGrid : BaseGrid
    {
        /// <summary>
        /// Pool for title rows; friend rows use the inherited _poolManager.
        /// </summary>
        protected  PoolObjectManager _titleItemPoolManager;
        public RectTransform parentRT;
        /// <summary>
        /// Height of a title row, used in the same way as ItemHeight is for friend rows.
        /// </summary>
        public int titleItemHeight = 40;
        /// <summary>
        /// Running counts of friend and title rows placed so far in InitListView; ResetItemRender
        /// reads them to position the row it is given, so they must be bumped only after that row
        /// is placed.
        /// </summary>
        protected int itemCount = 0;
        protected int titleCount = 0;
        protected override void Awake()
        {
            base.Awake();

            // Component order matters: the first PoolObjectManager on this object serves friend
            // rows and the second serves title rows, and fewer than two throws on indexing.
            _poolManager = GetComponents<PoolObjectManager>()[0];
            _titleItemPoolManager = GetComponents<PoolObjectManager>()[1];
        }

        /// <summary>
        /// InitListView keeps _itemChildren index-aligned with source, so slot i always belongs to
        /// source[i], whether it holds a live render or null.
        /// </summary>
        protected override void InitListView()
        {
            itemCount = 0;
            titleCount = 0;
            float RelativeHeight = 0;
            for (int i = 0; i < source.Length; i++)
            {
                // RelativeHeight holds the height of entries before i; once it passes the window,
                // for example 800 × (1 + 1) = 1600 with ViewHeihgt 800 and mPageCounts 1, later
                // slots are kept null.
                if (RelativeHeight > ViewHeihgt * (mPageCounts + 1))
                {
                    if (_itemChildren.Count <= i)
                    {
                        _itemChildren.Add(null);
                    }
                    else
                    {
                        // A render goes back to the pool matching the kind of data it currently
                        // shows.
                        if (_itemChildren[i] != null)
                        {
                            (_itemChildren[i].data is string ? _titleItemPoolManager : _poolManager).DestroyItem(_itemChildren[i].gameObject);
                        }
                        _itemChildren[i] = null;
                    }
                }
                else
                {
                    if (_itemChildren.Count <= i)
                    {
                        _itemChildren.Add(CreateItemRender(source[i], i));
                    }
                    else
                    {
                        if (_itemChildren[i] == null)
                        {
                            ItemRender _itemRender = CreateItemRender(source[i], i);
                            _itemChildren[i] = _itemRender;
                        } 
                        else
                        {
                            // A render is reset in place when its kind matches the new entry;
                            // otherwise it is returned to its old pool and a new render comes from
                            // the right one. A render holding any other data type is left
                            // untouched.
                            if(_itemChildren[i].data is string)
                            {
                                if(source[i] is string)
                                {
                                    ResetItemRender(_itemChildren[i], i, source[i]);
                                }
                                else
                                {
                                    ItemRender _itemRender = _itemChildren[i];
                                    _titleItemPoolManager.DestroyItem(_itemRender.gameObject);
                                    _itemChildren[i] = CreateItemRender(source[i],i);
                                }
                            }else if(_itemChildren[i].data is FriendsTopProto.TFriendRichInfo)
                            {
                                if(source[i] is FriendsTopProto.TFriendRichInfo)
                                {
                                    ResetItemRender(_itemChildren[i], i, source[i]);
                                }
                                else
                                {
                                    ItemRender _itemRender = _itemChildren[i];
                                    _poolManager.DestroyItem(_itemRender.gameObject);
                                    _itemChildren[i] = CreateItemRender(source[i],i);
                                }
                            }
                        }
                    }
                }
                
                // Counting after the render is placed makes its top offset cover only the rows
                // above it.
                if(source[i] is string)
                {
                    titleCount ++;
                }
                else
                {
                    itemCount++;
                }
                
                // With OffSetTop 0, ItemHeight 100, m_RowGap 10 and titleItemHeight 40, one title
                // and two friends give 2 × 110 + 1 × 50 = 270.
                RelativeHeight = OffSetTop + itemCount * (ItemHeight + m_RowGap) + titleCount * (titleItemHeight + m_RowGap);//设置content 容器的大小
            }

            ///当item数量小于缓存池里的数量的时候 把多余的销毁
            while (_itemChildren.Count > source.Length)
            {
                // Each pass removes the slot at source.Length, so the list shrinks from the tail
                // until it matches the source.
                ItemRender _itemRender = _itemChildren[source.Length];
                _itemChildren.RemoveAt(source.Length);
                if (_itemRender != null)
                {
                    (_itemRender.data is string ? _titleItemPoolManager : _poolManager).DestroyItem(_itemRender.gameObject);
                }
            }

            ///初始化一下父节点的内容
            parentRT.sizeDelta = new Vector2(ViewWidth, RelativeHeight);
            // Zeroing the left and right offsets stretches both this grid and the content to full
            // width.
            _rectTransform.offsetMin = new Vector2(0, _rectTransform.offsetMin.y);
            _rectTransform.offsetMax = new Vector2(0, _rectTransform.offsetMax.y);
            parentRT.offsetMin = new Vector2(0, parentRT.offsetMin.y);
            parentRT.offsetMax = new Vector2(0, parentRT.offsetMax.y);
            // The current scroll position becomes the baseline that UpdatePos compares against.
            preY = parentRT.localPosition.y;
            AdjustmentItemActiveVertical();
        }
        
        /// <summary>
        /// TFriendRichInfo data takes a friend row and any other data a title row; ResetItemRender
        /// then places it by the current counters.
        /// </summary>
        protected override ItemRender CreateItemRender(object itemData, int index)
        {
            GameObject dataItem;
            if (itemData is FriendsTopProto.TFriendRichInfo)
            {
                dataItem = _poolManager.GetGameObject(gameObject.GetComponent<RectTransform>());
            }else
            {
                dataItem = _titleItemPoolManager.GetGameObject(gameObject.GetComponent<RectTransform>()); 
            }
            var render = dataItem.GetComponent<ItemRender>();

            ResetItemRender(render, index, itemData);


            return dataItem.GetComponent<ItemRender>();
        }
        
        protected override void ResetItemRender(ItemRender itemRender, int index, object itemData)
        {
            var subGo = itemRender.gameObject;
            var subRT = subGo.GetComponent<RectTransform>();
            
            // Rows are stacked with no OffSetTop added here, unlike RelativeHeight and the culling
            // window.
            float top = -(itemCount * (ItemHeight + m_RowGap) + titleCount * (titleItemHeight + m_RowGap));
            
            subRT.localPosition = new Vector3(0, top, 0);
            
            subRT.offsetMin = new Vector2(0, subRT.offsetMin.y);
            subRT.offsetMax = new Vector2(0, subRT.offsetMax.y);
            
            itemRender.index = index;
            itemRender.count = source.Length;
            itemRender.source = source;
            itemRender.data = itemData;
        }

        protected  override void UpdatePos()
        {
            if (source == null || source.Length == 0)
                return;

            float curY = parentRT.localPosition.y;
            
            // By operator precedence the threshold is ViewHeihgt × mPageCounts plus 1, so 800 and
            // 1 give 801.
            if (Mathf.Abs(preY - curY) > ViewHeihgt * mPageCounts + 1)
            {

                AdjustmentItemActiveVertical();
                preY = curY;
            }
        }
        
        /// <summary>
        /// Walks every slot, working out each row's top again from how many friend (i) and title
        /// (j) rows come before it. It then creates missing rows that fall in the window and hides
        /// and clears rows outside it.
        /// </summary>
        protected  override void AdjustmentItemActiveVertical()
        {
            int i = 0;
            int j = 0;

            float curY = parentRT.localPosition.y;
            // Removing OffSetTop measures the scroll distance from the first row.
            curY -= OffSetTop;
            for (int index = 0; index < _itemChildren.Count; index++)
            {

                ItemRender child = _itemChildren[index];
                float top = -(i * (ItemHeight + m_RowGap) + j * (titleItemHeight + m_RowGap));

                if (child == null)
                {
                    // With curY 0, ViewHeihgt 800, mPageCounts 1 and ItemHeight 100, a row is
                    // created when −800 < |top| + 100 and |top| < 1600.
                    if ((curY - ViewHeihgt * mPageCounts  < Mathf.Abs(top) + ItemHeight)  && (curY + ViewHeihgt * (mPageCounts + 1) > Mathf.Abs(top)))
                    {
                        child = CreateItemRender(source[index], index);
                         _itemChildren[index] = child;
                         // The position ResetItemRender worked out from the InitListView counters
                         // is overwritten here with the one worked out in this loop.
                         child.transform.localPosition = new Vector3(0, top, 0);
                        child.GetComponent<RectTransform>().offsetMin = new Vector2(0, child.GetComponent<RectTransform>().offsetMin.y);
                        child.GetComponent<RectTransform>().offsetMax = new Vector2(0, child.GetComponent<RectTransform>().offsetMax.y); 
                    }
                }
                else
                {
                    // The row lies wholly above the window, so its slot is cleared and the object
                    // deactivated.
                    if (curY - ViewHeihgt * mPageCounts > Mathf.Abs(top) + ItemHeight)
                    {
                        _itemChildren[index] = null;
                        child.gameObject.SetActive(false);
                    }

                    // The row starts below the window's bottom edge.
                    if (Mathf.Abs(top) > ViewHeihgt * (mPageCounts + 1) + curY)
                    {
                        _itemChildren[index] = null;
                        child.gameObject.SetActive(false);
                    }
                }
                // Any entry that is not a TFriendRichInfo counts as a title row for height.
                if(source[index] is FriendsTopProto.TFriendRichInfo)
                {
                    i++;
                }else
                {
                    j++;
                }
            }
            
       }
        
        /// <summary>
        /// The title pool reference is dropped before the base cleanup.
        /// </summary>
        protected override void OnDestroy()
        {
            _titleItemPoolManager = null;
            base.OnDestroy();
        }
    }

}
