/*
 * Virtualized vertical list of group messages. InitListView walks the message array once and keeps
 * one slot per message: it reuses, replaces or creates a pooled row for each message, measures
 * each row's height and sizes the content. Rows come from five PoolObjectManager components,
 * chosen by message type and by whether the sender or host uin equals LoginModel.instance.uin.
 * ResetItemRender places a row by summing the heights of all earlier messages.
 * AdjustmentItemActiveVertical runs at the end of InitListView and from UpdatePos after a large
 * scroll; it creates rows entering the window and hides rows leaving it, so rows far from the view
 * hold null slots.
 */
using UnityEngine;
using UnityEngine.UI;
using BD.TelroNor.Client;


namespace TelroNor
{
    public class GroupMessageGrid : BaseGrid
    {
        protected PoolObjectManager _stringItemPoolManager;
        private GroupData _groupData;
        protected PoolObjectManager _selfItemPoolManager;
        protected PoolObjectManager _otherItemPoolManager;
        protected PoolObjectManager _selfBoardPoolManager;

        /// <summary>
        /// Hidden Text used for measuring: a chat message's content is written into it, and its
        /// preferredHeight decides that row's height. It is switched on while measuring.
        /// </summary>
        public Text testHeightText;
        /// <summary>
        /// Static, so every grid shares it: the padding added to the measured text height when a
        /// chat message measures over 40. For example, a measured 100 gives 160 plus the row gap.
        /// </summary>
        public static int ChatItemDetalX = 60;

        /// <summary>
        /// Fixed row heights for string messages and for chat messages whose text measures 40 or
        /// less. Board messages use the inherited ItemHeight instead.
        /// </summary>
        public int stringItemHeight = 50;
        public int chatItemHeight = 80;

        public GroupData groupData
        {
            get
            {
                return _groupData;
            }
            set
            {
                _groupData = value;
            }
        }


        protected override void Awake()
        {
            base.Awake();

            // The pools are taken by component order on this GameObject: 0 is board rows hosted by
            // others, 1 is string rows, 2 is chat from others, 3 is own chat and 4 is own board
            // rows. Reordering the components changes which pool serves which kind of row.
            _poolManager = GetComponents<PoolObjectManager>()[0];
            _stringItemPoolManager = GetComponents<PoolObjectManager>()[1];//String 类型
            _otherItemPoolManager = GetComponents<PoolObjectManager>()[2];//聊天别人
            _selfItemPoolManager = GetComponents<PoolObjectManager>()[3];//聊天自己
            _selfBoardPoolManager = GetComponents<PoolObjectManager>()[4];//聊天矿池
        }

        /// <summary>
        /// Re-runs the window check only after the content has moved more than ViewHeihgt *
        /// mPageCounts + 1 since the last check. For example, with a view of 1000 and mPageCounts 1
        /// that means a move of 1001 or more; smaller moves keep the current rows.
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
        /// A single pass keeps _itemChildren index-aligned with source: each slot is filled,
        /// reused, replaced or set to null. totalHeight keeps summing every message, not only the
        /// created ones, so the content height covers the whole list. The threshold is checked
        /// before the current message's height is added, so the row that first crosses ViewHeihgt *
        /// (mPageCounts + 1) still gets a renderer.
        /// </summary>
        protected override void InitListView()
        {
            float totalHeight = 0 + OffSetTop;
            testHeightText.gameObject.SetActive(true);
            for (int i = 0; i < source.Length; i++)
            {
                var itemData = source[i] as ClientGroupMessage;
                //已经显示大于3屏的时候，不再显示其他的
                if (totalHeight > ViewHeihgt * (mPageCounts+1))
                {
                    // Beyond the threshold, a new slot is appended as a null placeholder, while an
                    // existing renderer is deactivated and its slot cleared.
                    // AdjustmentItemActiveVertical fills these slots when they scroll into range.
                    if (_itemChildren.Count <= i)//先创建列表
                    {
                        _itemChildren.Add(null);
                    }
                    else//再修改，不再要的
                    {
                        if (_itemChildren[i] != null)
                        {
                            _itemChildren[i].gameObject.SetActive(false);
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
                    // A renderer is reused only when its old message has the same type and the
                    // same own-or-other side as the new one. Otherwise it goes back to the pool
                    // that matches the old message, and a renderer from the right pool replaces
                    // it. If the old data is not a ClientGroupMessage, the slot is left as it is.
                    var original = _itemChildren[i].data as ClientGroupMessage;
                    if (original != null)
                    {
                        if (itemData.type != original.type)
                        {
                            //先销毁
                            if (original.type == (int)ClientGroupMessage.GroupMessageType.TYPE_STRING_MESSAGE)
                            {
                                _stringItemPoolManager.DestroyItem(_itemChildren[i].gameObject);
                            }
                            else if (original.type == (int)ClientGroupMessage.GroupMessageType.TYPE_CHAT_MESSAGE)
                            {
                                if (original.lSenderUin == LoginModel.instance.uin)//自己的
                                {
                                    _selfItemPoolManager.DestroyItem(_itemChildren[i].gameObject);
                                }
                                else//别人的
                                {
                                    _otherItemPoolManager.DestroyItem(_itemChildren[i].gameObject);
                                }
                            }
                            else if (original.type == (int)ClientGroupMessage.GroupMessageType.TYPE_BOARD_MESSAGE)
                            {
                                if (original.lOpenGameHost == LoginModel.instance.uin)//自己的
                                {
                                    _selfBoardPoolManager.DestroyItem(_itemChildren[i].gameObject);
                                }
                                else//别人的
                                {
                                    _poolManager.DestroyItem(_itemChildren[i].gameObject);
                                }
                            }

                            //再重新创建
                            _itemChildren[i] = CreateItemRender(source[i], i);
                        }
                        else//相同类型
                        {
                            if (original.type == (int)ClientGroupMessage.GroupMessageType.TYPE_STRING_MESSAGE)
                            {
                                ResetItemRender(_itemChildren[i], i, itemData);
                            }
                            else if (original.type == (int)ClientGroupMessage.GroupMessageType.TYPE_CHAT_MESSAGE)
                            {
                                if (original.lSenderUin == LoginModel.instance.uin)//自己的
                                {
                                    if (itemData.lSenderUin == LoginModel.instance.uin)//自己的
                                    {
                                        ResetItemRender(_itemChildren[i], i, itemData);
                                    }
                                    else
                                    {
                                        _selfItemPoolManager.DestroyItem(_itemChildren[i].gameObject);
                                        _itemChildren[i] = CreateItemRender(source[i], i);
                                    }
                                }
                                else//别人的
                                {
                                    if (itemData.lSenderUin == LoginModel.instance.uin)//自己的
                                    {
                                        _otherItemPoolManager.DestroyItem(_itemChildren[i].gameObject);
                                        _itemChildren[i] = CreateItemRender(source[i], i);
                                    }
                                    else
                                    {
                                        ResetItemRender(_itemChildren[i], i, itemData);
                                    }
                                }
                            }
                            else if (original.type == (int)ClientGroupMessage.GroupMessageType.TYPE_BOARD_MESSAGE)
                            {
                                if (original.lOpenGameHost == LoginModel.instance.uin)//自己的
                                {
                                    if (itemData.lOpenGameHost == LoginModel.instance.uin)//自己的
                                    {
                                        ResetItemRender(_itemChildren[i], i, itemData);
                                    }
                                    else
                                    {
                                        _selfBoardPoolManager.DestroyItem(_itemChildren[i].gameObject);
                                        _itemChildren[i] = CreateItemRender(source[i], i);
                                    }
                                }
                                else//别人的
                                {
                                    if (itemData.lOpenGameHost == LoginModel.instance.uin)//自己的
                                    {
                                        _poolManager.DestroyItem(_itemChildren[i].gameObject);
                                        _itemChildren[i] = CreateItemRender(source[i], i);
                                    }
                                    else
                                    {
                                        ResetItemRender(_itemChildren[i], i, itemData);
                                    }
                                }
                            }
                        }


                    }


                }
                //计算高度
                if (itemData.type == (int)ClientGroupMessage.GroupMessageType.TYPE_BOARD_MESSAGE)
                {
                    // These per-type heights must match the sums in ResetItemRender and
                    // AdjustmentItemActiveVertical, or rows overlap or leave gaps. Board rows use
                    // the inherited ItemHeight.
                    totalHeight += ItemHeight + m_RowGap;
                }
                else if (itemData.type == (int)ClientGroupMessage.GroupMessageType.TYPE_STRING_MESSAGE)
                {
                    totalHeight += stringItemHeight + m_RowGap;
                }
                else if (itemData.type == (int)ClientGroupMessage.GroupMessageType.TYPE_CHAT_MESSAGE)
                {
                    // Chat content whose measured preferredHeight is above 40 adds that height
                    // plus ChatItemDetalX; shorter content adds chatItemHeight. With a row gap of
                    // 10, a measured 100 adds 170 and a measured 30 adds 90.
                    testHeightText.text = itemData.sMsgContent;

                    if (testHeightText.preferredHeight > 40)
                    {
                        totalHeight += (testHeightText.preferredHeight + ChatItemDetalX + m_RowGap);
                    }
                    else
                    {
                        totalHeight += chatItemHeight + m_RowGap;
                    }
                }

            }

            //多余移除
            while (_itemChildren.Count > source.Length)
            {
                // Slots past the end of the new source are removed at index source.Length until
                // the counts match. Each live renderer goes back to the pool chosen by its own
                // data's type and side.
                var temp = _itemChildren[source.Length];
                _itemChildren.RemoveAt(source.Length);
                if (temp != null)
                {

                    var itemData = temp.data as ClientGroupMessage;
                    if (itemData.type == (int)ClientGroupMessage.GroupMessageType.TYPE_BOARD_MESSAGE)
                    {
                        if (itemData.lOpenGameHost == LoginModel.instance.uin)
                        {
                            _selfBoardPoolManager.DestroyItem(temp.gameObject);
                        }
                        else
                        {
                            _poolManager.DestroyItem(temp.gameObject);
                        }
                    }
                    else if (itemData.type == (int)ClientGroupMessage.GroupMessageType.TYPE_STRING_MESSAGE)
                    {
                        _stringItemPoolManager.DestroyItem(temp.gameObject);
                    }
                    else if (itemData.type == (int)ClientGroupMessage.GroupMessageType.TYPE_CHAT_MESSAGE)
                    {
                        if (itemData.lSenderUin == LoginModel.instance.uin)
                        {
                            _selfItemPoolManager.DestroyItem(temp.gameObject);
                        }
                        else
                        {
                            _otherItemPoolManager.DestroyItem(temp.gameObject);
                        }
                    }
                }

            }
            testHeightText.gameObject.SetActive(false);
            //reset content size
            _rectTransform.sizeDelta = new Vector2(ViewWidth, totalHeight);
            // Left and right offsets are set to 0 so the horizontal edges sit on the anchors,
            // while the vertical size keeps the height just set.
            _rectTransform.offsetMin = new Vector2(0, _rectTransform.offsetMin.y);
            _rectTransform.offsetMax = new Vector2(0, _rectTransform.offsetMax.y);
            // preY is taken from the current position, so UpdatePos measures further scrolling
            // from here.
            preY = _rectTransform.localPosition.y;
            //如果高度已经超过视图高度就将滚动条放到尾部，否则不做处理
            if (totalHeight > ViewHeihgt)
            {
                // Scrolls to the last message. For example, content height 2500, view 1000 and row
                // gap 10 put the content at y = 1510. Content no taller than the view keeps its
                // position.
                _rectTransform.localPosition = new Vector3(0, totalHeight - ViewHeihgt + m_RowGap, 0);
                _rectTransform.offsetMin = new Vector2(0, _rectTransform.offsetMin.y);
                _rectTransform.offsetMax = new Vector2(0, _rectTransform.offsetMax.y);
            }
            // Applies the visibility window at the final position, which may create rows for slots
            // that InitListView left null.
            AdjustmentItemActiveVertical();

        }


        /// <summary>
        /// Chooses the pool by the same type and uin rules as InitListView and takes an instance,
        /// passing this grid's RectTransform. It then positions and binds the instance through
        /// ResetItemRender before returning its ItemRender.
        /// </summary>
        protected override ItemRender CreateItemRender(object itemData, int index)
        {
            GameObject instance = null;
            ClientGroupMessage message = itemData as ClientGroupMessage;
            if (message != null)
            {
                if (message.type == (int)ClientGroupMessage.GroupMessageType.TYPE_BOARD_MESSAGE)//矿池记录
                {
                    if (message.lOpenGameHost == LoginModel.instance.uin)
                    {
                        instance = _selfBoardPoolManager.GetGameObject(gameObject.GetComponent<RectTransform>());
                    }
                    else
                    {
                        instance = _poolManager.GetGameObject(gameObject.GetComponent<RectTransform>());
                    }
                }
                else if (message.type == (int)ClientGroupMessage.GroupMessageType.TYPE_STRING_MESSAGE)//String 类型
                {
                    instance = _stringItemPoolManager.GetGameObject(gameObject.GetComponent<RectTransform>());
                }
                else if (message.type == (int)ClientGroupMessage.GroupMessageType.TYPE_CHAT_MESSAGE)//聊天
                {
                    if (message.lSenderUin == LoginModel.instance.uin)
                    {
                        instance = _selfItemPoolManager.GetGameObject(gameObject.GetComponent<RectTransform>());
                    }
                    else
                    {
                        instance = _otherItemPoolManager.GetGameObject(gameObject.GetComponent<RectTransform>());
                    }
                }

            }

            ItemRender render = instance.GetComponent<ItemRender>();
            ResetItemRender(render, index, itemData);
            return instance.GetComponent<ItemRender>();
        }


        /// <summary>
        /// Places a row by re-measuring every earlier message, so the cost grows with the index.
        /// With OffSetTop 0, row gap 10 and earlier messages [string, short chat], index 2 sits at
        /// y = -(60 + 90) = -150. Entries that are not ClientGroupMessage add no height, and any
        /// type other than board or chat counts as a string row.
        /// </summary>
        protected override void ResetItemRender(ItemRender itemRender, int index, object itemData)
        {
            var _transform = itemRender.gameObject.GetComponent<RectTransform>();

            var totalHeight = OffSetTop;
            testHeightText.gameObject.SetActive(true);
            for (int i = 0; i < index; i++)
            {
                if (source[i] is ClientGroupMessage)
                {
                    if ((source[i] as ClientGroupMessage).type == (int)ClientGroupMessage.GroupMessageType.TYPE_BOARD_MESSAGE)
                    {
                        totalHeight += ItemHeight + m_RowGap;
                    }
                    else if ((source[i] as ClientGroupMessage).type == (int)ClientGroupMessage.GroupMessageType.TYPE_CHAT_MESSAGE)
                    {
                        testHeightText.text = (source[i] as ClientGroupMessage).sMsgContent;
                        if (testHeightText.preferredHeight > 40)
                        {
                            totalHeight += (testHeightText.preferredHeight + ChatItemDetalX + m_RowGap);
                        }
                        else
                        {
                            totalHeight += chatItemHeight + m_RowGap;
                        }
                    }
                    else
                    {
                        totalHeight += stringItemHeight + m_RowGap;
                    }

                }

            }
            // Rows grow downward, so the summed height becomes a negative local y.
            _transform.localPosition = new Vector3(0, -totalHeight, 0);

            _transform.offsetMin = new Vector2(0, _transform.offsetMin.y);
            _transform.offsetMax = new Vector2(0, _transform.offsetMax.y);
            itemRender.index = index;
            itemRender.count = source.Length;
            itemRender.source = source;
            itemRender.data = itemData;
        }

        /// <summary>
        /// Walks every slot while accumulating y the same way InitListView does. A row is kept when
        /// it lies between ViewHeihgt * mPageCounts above the scroll position thisY and ViewHeihgt
        /// * (mPageCounts + 1) below it. For example, with view 1000, mPageCounts 1, thisY 3000 and
        /// ItemHeight 100, a null slot at y 2500 is created, while rows at y 1800 or 5200 are
        /// hidden and their slots cleared.
        /// </summary>
        protected override void AdjustmentItemActiveVertical()
        {
            var thisY = _rectTransform.localPosition.y;//获取grid的位置
            //y 显示的偏移位置
            var y = OffSetTop;
            testHeightText.gameObject.SetActive(true);
            for (int i = 0; i < _itemChildren.Count; i++)
            {
                ItemRender ir = _itemChildren[i];
                if (ir == null)
                {
                    //超过范围必须创建 因为创建规则是远小近大

                    if (thisY - ViewHeihgt * mPageCounts < (Mathf.Abs(y) + ItemHeight) && thisY + ViewHeihgt * (mPageCounts + 1) > Mathf.Abs(y))//如果超出范围就不创建
                    {
                        ir = CreateItemRender(source[i], i);
                        _itemChildren[i] = ir;
                        ir.transform.localPosition = new Vector3(0, -y, 0);
                        ir.GetComponent<RectTransform>().offsetMin = new Vector2(0, ir.GetComponent<RectTransform>().offsetMin.y);
                        ir.GetComponent<RectTransform>().offsetMax = new Vector2(0, ir.GetComponent<RectTransform>().offsetMax.y);
                    }
                }
                else
                {
                    //小于超过范围
                    if (thisY - ViewHeihgt * mPageCounts > (Mathf.Abs(y) + ItemHeight))
                    {
                        // Leaving the window only deactivates the row and clears its slot; the
                        // slot is filled again through CreateItemRender when it comes back into
                        // range.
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
                // y advances for every slot, null or not, so later rows keep their positions no
                // matter which rows currently exist.
                ClientGroupMessage itemData = source[i] as ClientGroupMessage;
                if (itemData.type == (int)ClientGroupMessage.GroupMessageType.TYPE_BOARD_MESSAGE)
                {
                    //累加位置
                    y += ItemHeight + m_RowGap;
                }
                else if (itemData.type == (int)ClientGroupMessage.GroupMessageType.TYPE_CHAT_MESSAGE)
                {
                    testHeightText.text = itemData.sMsgContent;

                    if (testHeightText.preferredHeight > 40)
                    {
                        y += (testHeightText.preferredHeight + ChatItemDetalX + m_RowGap);
                    }
                    else
                    {
                        y += chatItemHeight + m_RowGap;
                    }
                }
                else
                {
                    //累加位置
                    y += stringItemHeight + m_RowGap;
                }

            }
            testHeightText.gameObject.SetActive(false);
        }

        protected override void OnDestroy()
        {
            groupData = null;
            _stringItemPoolManager = null;
            base.OnDestroy();
        }


    }
}
