/*
 * Adds greying to the inherited head icon: maskHead tints the required Image grey or sets it back
 * to white.
 */
using UnityEngine;

namespace TelroNor
{
    // 头像：就是 RoundInfoItemHeadIcon（网址载入、默认头像、"groupFund"），调用方都叫它 HeadIcon
    [RequireComponent(typeof(UnityEngine.UI.Image))]
    public class HeadIcon : RoundInfoItemHeadIcon
    {
        // 不在牌局中的人头像变灰
        public void maskHead(bool isMask)
        {
            GetComponent<UnityEngine.UI.Image>().color = isMask ? Color.gray : Color.white;
        }
    }
}
