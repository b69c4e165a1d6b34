/*
 * Fills this object with one instantiated item per player round record and stretches its
 * RectTransform height to fit them; ClearChildren empties it the same way.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using IxlaRio;
using MiniGameClientProto;

namespace TelroNor
{
    public class RoundInfoListView : MonoBehaviour
    {
        public GameObject scrollListItemPrefab;

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {
            
        }

        public void ShowWithItems(List<TPlayerRoundInfo> roundInfos)
        {
            TKUtils.RemoveAllChildren(gameObject);
            for (int i =0;i<roundInfos.Count;i++)
            {
                GameObject scrollListItem = (GameObject)GameObject.Instantiate(scrollListItemPrefab, new Vector3(0, 0, 0), Quaternion.identity);
                scrollListItem.transform.parent = this.transform;
                // Setting parent keeps the world transform, so scale and rotation are reset to
                // keep each item at the prefab's own size.
                scrollListItem.transform.localScale = new Vector3(1, 1, 1);
                scrollListItem.transform.localEulerAngles = new Vector3(0, 0, 0);
                scrollListItem.GetComponent<RoundInfoListItem>().data = new TRoundInfoData { tTPlayerRoundInfo = roundInfos[i] };
            }
            RectTransform rect = this.GetComponent<RectTransform>();
            GridLayoutGroup grid = this.GetComponent<GridLayoutGroup>();
            // The height assumes one column, e.g. cell 100, spacing 10, 3 items gives 330; width
            // is kept, and an empty list gives 0.
            rect.sizeDelta = new Vector2(rect.rect.width, (grid.cellSize.y +grid.spacing.y) * roundInfos.Count);
        }

        public void ClearChildren()
        {
            TKUtils.RemoveAllChildren(gameObject);

        }
    }
}
