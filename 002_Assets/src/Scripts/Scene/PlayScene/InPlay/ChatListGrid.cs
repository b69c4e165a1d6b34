/*
 * Vertical chat list that places rows of different heights and keeps rows instantiated only near
 * the view. Two PoolObjectManager components supply rows: the first for other players' messages,
 * the second for the local player's. InitListView lays every message into a template row from each
 * pool and records the heights in _itemHeightList. It then clears everything, creates only the
 * rows near the bottom and scrolls so the newest messages show. As the content moves, UpdatePos
 * calls AdjustmentItemActiveVertical, which creates rows entering the view and deactivates rows
 * leaving it, using the same height list for every row offset.
 */
using IxlaRio;
using UnityEngine;

namespace TelroNor
{
    public class ChatListGrid : BaseGrid
    {
        /// <summary>
        /// Pool for rows sent by the local player; the base _poolManager serves every other sender.
        /// </summary>
        protected PoolObjectManager _selfItemPoolManager;

        /// <summary>
        /// Measured height of each source entry by index. Row i sits at minus the sum of the
        /// heights plus m_RowGap of all rows before it.
        /// </summary>
        protected System.Collections.Generic.List<int> _itemHeightList;

        protected override void Awake()
        {
            base.Awake();
            // Depends on component order: index 0 is the others' pool and index 1 is the local
            // player's.
            _poolManager = GetComponents<PoolObjectManager>()[0];
            _selfItemPoolManager = GetComponents<PoolObjectManager>()[1];
            _itemHeightList = new System.Collections.Generic.List<int>();
        }

        protected override void InitListView()
        {
            _itemHeightList.Clear();

            GameObject chatItem = _poolManager.GetGameObject(_rectTransform);
            GameObject selfChatItem = _selfItemPoolManager.GetGameObject(_rectTransform);

            RectTransform chatItemTransform = chatItem.transform as RectTransform;
            chatItemTransform.localPosition = new Vector3(0, 0, 0);
            chatItemTransform.offsetMin = new Vector2(0, chatItemTransform.offsetMin.y);
            chatItemTransform.offsetMax = new Vector2(0, chatItemTransform.offsetMax.y);

            RectTransform selfChatItemTransform = selfChatItem.transform as RectTransform;
            selfChatItemTransform.localPosition = new Vector3(0, 0, 0);
            selfChatItemTransform.offsetMin = new Vector2(0, selfChatItemTransform.offsetMin.y);
            selfChatItemTransform.offsetMax = new Vector2(0, selfChatItemTransform.offsetMax.y);

            // These two rows are used only to measure: each message is laid into the matching one
            // and its mHeight is read. The face URL is passed empty because only the height is
            // read.
            ChatItem onceChatItem = chatItem.GetComponent<ChatItem>();
            ChatItem onceSelfChatItem = selfChatItem.GetComponent<ChatItem>();
            int totalHeight = 0;
            for (int i = 0; i < source.Length; i++)
            {
                THistoryMsg data = source[i] as THistoryMsg;
                int curHeight = 0;
                if (data.mUin == (long)LoginModel.instance.uin)
                {
                    onceSelfChatItem.setChatMsg(data.mUin, data.mNickName, data.mMsg, string.Empty, data.iVoiceDarution, (EChatType)data.mChatType);
                    curHeight = onceSelfChatItem.mHeight;
                }
                else
                {
                    onceChatItem.setChatMsg(data.mUin, data.mNickName, data.mMsg, string.Empty, data.iVoiceDarution, (EChatType)data.mChatType);
                    curHeight = onceChatItem.mHeight;
                }

                // Each row adds its height plus m_RowGap, so totalHeight includes one trailing
                // gap.
                totalHeight += curHeight + m_RowGap;

                _itemHeightList.Add(curHeight);
            }

            // The templates are removed and both pools emptied before the real rows are created.
            TKUtils.RemoveAllChildren(this.gameObject);

            _poolManager.ClearPool();
            _selfItemPoolManager.ClearPool();

            float height = 0;
            for (int i = 0; i < source.Length; i++)
            {
                // A row whose bottom lies above the last view window gets a null slot. Example:
                // heights 100, 100, 100 with gap 10 give totalHeight 330. With ViewHeihgt 200 the
                // limit is 130, so row 0 (bottom 100) is null and rows 1 and 2 are created.
                if (height + _itemHeightList[i] < totalHeight - ViewHeihgt)
                {
                    _itemChildren.Add(null);
                }
                else
                {
                    _itemChildren.Add(CreateItemRender(source[i], i));
                }
                height += _itemHeightList[i] + m_RowGap;
            }

            _rectTransform.sizeDelta = new Vector2(ViewWidth, OffSetTop + totalHeight);
            _rectTransform.offsetMin = new Vector2(0, _rectTransform.offsetMin.y);
            _rectTransform.offsetMax = new Vector2(0, _rectTransform.offsetMax.y);

            // The content starts scrolled to the end; in the example above its y becomes 130. A
            // list shorter than the view stays at the top.
            if (totalHeight > ViewHeihgt)
            {
                _rectTransform.localPosition = new Vector3(0, totalHeight - ViewHeihgt, 0);
            }
        }

        protected override ItemRender CreateItemRender(object itemData, int index)
        {
            GameObject item;
            float height = 0;
            // The offset is rebuilt from the height list on every call. Example: index 2 with
            // heights 100 and gap 10 lands at -220.
            for (int i = 0; i < index; i++)
            {
                height += _itemHeightList[i] + m_RowGap;
            }
            height = -height;
            THistoryMsg data = itemData as THistoryMsg;
            // The sender picks the pool, matching the template used when the row was measured.
            if (data.mUin != (long)LoginModel.instance.uin)
            {
                item = _poolManager.GetGameObject(this.gameObject.GetComponent<RectTransform>());
            }
            else
            {
                item = _selfItemPoolManager.GetGameObject(this.gameObject.GetComponent<RectTransform>());
            }
            RectTransform rect = item.transform as RectTransform;
            rect.localPosition = new Vector3(0, height, 0);
            rect.offsetMin = new Vector2(0, rect.offsetMin.y);
            rect.offsetMax = new Vector2(0, rect.offsetMax.y);
             

            ItemRender itemRender = item.GetComponent<ItemRender>();
            itemRender.index = index;
            itemRender.count = source.Length;
            itemRender.data = itemData;
            return item.GetComponent<ItemRender>();
        }

        protected override void UpdatePos()
        {
            if (source == null || source.Length == 0)
            {
                return;
            }

            float curY = _rectTransform.localPosition.y;

             // Visibility is re-checked only after the content has moved more than one unit since
             // the last adjustment.
             if (Mathf.Abs(preY - curY) > 1)
                {
                    AdjustmentItemActiveVertical();
                    preY = curY;
                }
        }

        protected override void AdjustmentItemActiveVertical()
        {
            float curY = _rectTransform.localPosition.y;
            // curY becomes the scrolled distance from the top of the first row.
            curY -= OffSetTop;
            for (int i = 0; i < _itemChildren.Count; i++) 
            {
                ItemRender child = _itemChildren[i];
                float height = 0;
                for (int j = 0; j < i; j++)
                {
                    height += _itemHeightList[j] + m_RowGap;
                }
                height = -height;
                if (child == null)
                {
                    // A missing row is created when it overlaps the window from curY to curY +
                    // m_ViewHeight: its bottom lies below curY and its top lies above the window's
                    // lower edge.
                    if (curY < Mathf.Abs(height) + _itemHeightList[i] && Mathf.Abs(height) < curY + m_ViewHeight)
                    {
                        child = CreateItemRender(source[i], i);
                        _itemChildren[i] = child;
                        child.transform.localPosition = new Vector3(0, height, 0);
                        child.GetComponent<RectTransform>().offsetMin = new Vector2(0, child.GetComponent<RectTransform>().offsetMin.y);
                        child.GetComponent<RectTransform>().offsetMax = new Vector2(0, child.GetComponent<RectTransform>().offsetMax.y);
                    }
                }
                else
                {
                    // A row that ends above the window, or starts below it, is deactivated and its
                    // slot set to null, so a later pass can create it again.
                    if (curY > Mathf.Abs(height) + _itemHeightList[i])
                    {
                        _itemChildren[i] = null;
                        child.gameObject.SetActive(false);
                    }

                    if (Mathf.Abs(height) > curY + m_ViewHeight)
                    {
                        _itemChildren[i] = null;
                        child.gameObject.SetActive(false);
                    }
                }
               
            }
        }

        protected override void OnDestroy()
        {
            _selfItemPoolManager = null;
            base.OnDestroy();
        }
    }
}
