/*
 * A friend contact list with a header of three buttons, mixing friend rows (ItemHeight) and title
 * rows (title_height), each made from its own prefab. UpdateBySetDatas destroys every old row and
 * builds slots for m_Datas again. It creates rows only until the content becomes taller than this
 * object and leaves null placeholders after that. UpdateDisplayWithPosition creates rows that
 * scroll into view and destroys those that leave it. Rows start startY below the top of the scroll
 * container.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using IxlaRio;
namespace TelroNor
{
    public class FriendListView : BaseList
    {
        /// <summary>
        /// Each header button calls its callback only when one has been assigned; a null callback
        /// makes the click do nothing.
        /// </summary>
        public TKCallback.FunVoid onNewFriend;
        public TKCallback.FunVoid onMyGift;
        public TKCallback.FunObject onGift;
        public TKCallback.FunVoid onMyGroup;
        
        public Button newFriend;
        public Button myGift;
        public Button myGroup;

        public GameObject contactItemPrefab;
        public GameObject contactTitlePrefab;

        /// <summary>
        /// Vertical space above the first row; it is also part of the container's height.
        /// </summary>
        public float startY = 360;

        protected int title_height = 40;
        protected int titleCount = 0;
        /// <summary>
        /// Counters shared by UpdateBySetDatas and CreateItemRender to position the next row.
        /// </summary>
        protected int itemCount = 0;

        protected override void InitUI()
        {
            base.InitUI();

            newFriend.onClick.AddListener(()=>{
                if(onNewFriend != null)
                {
                    onNewFriend();
                }
            });

            myGroup.onClick.AddListener(()=>{
                if(onMyGroup != null)
                {
                    onMyGroup();
                }
            });

            myGift.onClick.AddListener(()=>{
                if(onMyGift != null)
                {
                    onMyGift();
                }
            });

        }
        protected override void UpdateBySetDatas()
        {
            ClearAllChildren();
            if (itemChildren == null)
            {
                itemChildren = new List<ItemRender>();
            }
            titleCount = 0;
            itemCount = 0;
            // The container starts at a height of 360, the same as the default startY, before rows
            // are added.
            scrollContainer.sizeDelta = new Vector2(scrollContainer.sizeDelta.x, 360f);
            for (int i = 0; i < m_Datas.Length; i++)
            {
                // The check uses the height before this entry is added, so the first entry past
                // the view's own height becomes a null placeholder.
                if (scrollContainer.sizeDelta.y > this.GetComponent<RectTransform>().sizeDelta.y)
                {
                    itemChildren.Add(null);
                }
                else
                {
                    itemChildren.Add(CreateItemRender(m_Datas[i],i));
                }
                if(m_Datas[i] is FriendsTopProto.TFriendRichInfo)
                {
                    itemCount ++;
                }else
                {
                    titleCount ++;
                }
                // With startY 360, ItemHeight 100, title_height 40, two friends and one title, the
                // height becomes 360 + 240 = 600.
                scrollContainer.sizeDelta = new Vector2(scrollContainer.sizeDelta.x, startY + (itemCount * ItemHeight + titleCount * title_height));

            }
            
        }
        
        /// <summary>
        /// Rows are placed from the shared counters, so during UpdateBySetDatas the call must come
        /// before those counters are bumped for this entry.
        /// </summary>
        protected override ItemRender CreateItemRender(object itemData, int index)
        {
            GameObject gameObject;
            if(itemData is FriendsTopProto.TFriendRichInfo)
            {
                gameObject = Instantiate(contactItemPrefab, Vector3.zero, Quaternion.identity) as GameObject;
            }else
            {
                gameObject = Instantiate(contactTitlePrefab, Vector3.zero, Quaternion.identity) as GameObject;
            }
            gameObject.transform.SetParent(scrollContainer, false);
            gameObject.transform.localScale = Vector3.one;
            // The y offset is startY plus the heights of every row already counted.
            gameObject.transform.localPosition = new Vector3(0, -startY - (itemCount * ItemHeight + titleCount * title_height), 0);
            
            RectTransform rTransform = (gameObject.transform as RectTransform);
            rTransform.offsetMin = new Vector2(0, rTransform.offsetMin.y);
            rTransform.offsetMax = new Vector2(0, rTransform.offsetMax.y);

            ItemRender itemRender = gameObject.GetComponent<ItemRender>();
            itemRender.data = itemData;
            itemRender.index = index;
            itemRender.count = m_Datas.Length;
            return itemRender;
        }

        /// <summary>
        /// The local titleCount hides the field, so this pass counts from zero without touching the
        /// layout state of UpdateBySetDatas.
        /// </summary>
        protected override void UpdateDisplayWithPosition()
        {
            int i = 0;
            int titleCount = 0;
            int height = 0;
            for (int index = 0; index < itemChildren.Count; index++)
            {
                ItemRender child = itemChildren[index];
                // top is worked out before the counters move, so it is this row's own offset, and
                // height is set to this row's kind.
                float top = -startY - (i * ItemHeight + titleCount * title_height);
                if(m_Datas[index] is FriendsTopProto.TFriendRichInfo)
                {
                    i++;
                    height = ItemHeight;
                }else
                {
                    titleCount++;
                    height = title_height;
                }                
                if (child == null)
                {
                    
                    // The row's bottom edge is still at or below the scroll offset less m_OffSetY.
                    if (scrollContainer.localPosition.y - m_OffSetY <= Mathf.Abs(top) + height)
                    {
                        // A row whose top is beyond the bottom of the viewport is skipped, and its
                        // slot stays null.
                        if ((top + scrollContainer.localPosition.y - m_OffSetY) > -this.GetComponent<RectTransform>().sizeDelta.y)
                        {
                            child = CreateItemRender(m_Datas[index], index);
                            // This replaces the counter-based position CreateItemRender used with
                            // the one worked out in this loop.
                            child.gameObject.transform.localPosition = new Vector3(0, top, 0);
                        }
                        else
                        {
                            continue;
                        }
                        itemChildren[index] = child;
                    }
                }
                else
                {
                    // Rows here are destroyed, not pooled, once they sit wholly above the view.
                    if (scrollContainer.localPosition.y - m_OffSetY > Mathf.Abs(top) + height)
                    {
                        Destroy(child.gameObject);
                        itemChildren[index] = null;
                    }
                    // Rows whose top falls below the bottom of the viewport are also destroyed.
                    if (Mathf.Abs(top) > scrollContainer.localPosition.y - m_OffSetY + this.GetComponent<RectTransform>().sizeDelta.y)
                    {
                        Destroy(child.gameObject);
                        itemChildren[index] = null;
                    }
                }
            }
        }
        /// <summary>
        /// Destroys every live row and empties the slot list, so a rebuild starts from nothing.
        /// </summary>
        void ClearAllChildren()
        {
            if (itemChildren != null)
            {
                int childCount = itemChildren.Count;
                for (int i = 0; i < childCount; i++)
                {
                    if (itemChildren[i] != null)
                    {
                        GameObject.Destroy(itemChildren[i].gameObject);
                        itemChildren[i] = null;
                    }
                }
                itemChildren.Clear();
            }
        }
    }
}
