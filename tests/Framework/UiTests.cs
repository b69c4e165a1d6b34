/*
 * Builds screen pieces by hand under a "Canvas" object and advances the engine with ticks. The
 * tests cover the InfoPanel dialog (buttons, closing after a delay, removal by id), FriendListGrid
 * filling and reusing pooled rows, and PayHelper's parsing of a price-tier answer. Canvas() reuses
 * an existing canvas or makes a bare one. Frames(n) runs n engine ticks. Texts lists the text of
 * every Text component under an object in hierarchy order, and the assertions compare against that
 * list.
 */
using System.Linq;
using FriendsTopProto;
using Pay;
using TelroNor;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests.Framework
{
    // Dialogs, pooled lists and price tiers, as the screens use them.
    [Collection("Engine")]
    public class UiTests
    {
        static GameObject Canvas()
        {
            // GameObject.Find gives null when no canvas exists, and only then is a bare one with a
            // RectTransform created, so every test hangs its objects under a single canvas.
            return GameObject.Find("Canvas") ?? new GameObject("Canvas", typeof(RectTransform));
        }

        static string[] Texts(GameObject go)
        {
            return go.GetComponentsInChildren<Text>().Select(t => t.text).ToArray();
        }

        static void Frames(int n)
        {
            for (int i = 0; i < n; i++)
            {
                EngineHost.Tick();
            }
        }

        [Fact]
        public void InfoPanelShowsItsTextAndButtonsAndCallsBack()
        {
            Canvas();
            Frames(1);
            int pressed = -1;
            bool timedOut = true;
            InfoPanel.ShowInfoPanel("牌局未结束,您确定要退出牌局吗？", InfoPanel.OK | InfoPanel.CANCEL, 0f, true, (flag, t) => { pressed = flag; timedOut = t; });
            GameObject panel = GameObject.Find("Canvas/InfoPanel");
            Assert.Equal(new[] { "牌局未结束,您确定要退出牌局吗？", "确定", "取消" }, Texts(panel));
            // The button's onClick is invoked directly. A frame later the callback has received
            // CANCEL with timedOut false, and the panel is gone.
            panel.transform.Find("CANCEL").GetComponent<Button>().onClick.Invoke();
            Frames(1);
            Assert.Equal((InfoPanel.CANCEL, false), (pressed, timedOut));
            Assert.Null(GameObject.Find("Canvas/InfoPanel"));

            // a waiting note without buttons closes by itself; another one is taken away by its id, without a call
            InfoPanel.ShowInfoPanel("正在创建房间中，请稍候...", 0, 0.2f, true, (flag, t) => { pressed = flag; timedOut = t; });
            Assert.Equal(new[] { "正在创建房间中，请稍候..." }, Texts(GameObject.Find("Canvas/InfoPanel")));
            // With no buttons and a 0.2 s time, the callback runs by itself with timedOut true and
            // flag 0.
            Assert.True(EngineHost.RunUntil(() => timedOut, 2f));
            Assert.Equal(0, pressed);
            InfoPanel.ShowInfoPanel("请稍候", 0, 10f, true, (flag, t) => pressed = 99, "createRoomInfoPanelId");
            // Removal by the id given at creation closes the note without calling back, so pressed
            // stays 0 instead of becoming 99.
            InfoPanel.RemoveInfoPanel("createRoomInfoPanelId");
            Frames(1);
            Assert.Null(GameObject.Find("Canvas/InfoPanel"));
            Assert.Equal(0, pressed);
        }

        /// <summary>
        /// Makes an inactive row template; a MyGroupStringItem also gets a child Text wired into
        /// its text field so a group title has a place to show.
        /// </summary>
        static GameObject Row<T>() where T : ItemRender
        {
            GameObject row = new GameObject(typeof(T).Name, typeof(RectTransform));
            T render = row.AddComponent<T>();
            if (render is MyGroupStringItem)
            {
                GameObject label = new GameObject("text", typeof(RectTransform));
                label.transform.SetParent(row.transform, false);
                (render as MyGroupStringItem).text = label.AddComponent<Text>();
            }
            row.SetActive(false);
            return row;
        }

        [Fact]
        public void FriendListShowsOneRowPerEntryAndReusesPooledRows()
        {
            GameObject list = new GameObject("friendList", typeof(RectTransform));
            list.transform.SetParent(Canvas().transform, false);
            // Two pools sit on the list, one holding plain rows and one holding group-title rows.
            // The test expects string entries to come out as titled rows and friend entries as
            // plain ones.
            list.AddComponent<PoolObjectManager>().prefab = Row<ItemRender>();
            list.AddComponent<PoolObjectManager>().prefab = Row<MyGroupStringItem>();
            FriendListGrid grid = list.AddComponent<FriendListGrid>();
            grid.parentRT = list.GetComponent<RectTransform>();
            TFriendRichInfo[] friends = { new TFriendRichInfo(), new TFriendRichInfo(), new TFriendRichInfo() };

            grid.source = new object[] { "在线好友", friends[0], friends[1] };
            Frames(3);
            ItemRender[] rows = list.GetComponentsInChildren<ItemRender>();
            // GetComponentsInChildren returns active rows in hierarchy order, so each row's data
            // must match the source entry in the same position.
            Assert.Equal(grid.source, rows.Select(r => r.data).ToArray());
            Assert.Equal(new[] { "在线好友" }, Texts(list));

            grid.source = new object[] { "好友" };
            Frames(3);
            // Only one active row is left. GetComponentsInChildren skips inactive objects, so the
            // two surplus rows are switched off rather than destroyed.
            Assert.Equal(new[] { "好友" }, list.GetComponentsInChildren<ItemRender>().Select(r => r.data).ToArray());

            grid.source = new object[] { "全部好友", friends[0], friends[1], friends[2] };
            Frames(3);
            ItemRender[] again = list.GetComponentsInChildren<ItemRender>();
            Assert.Equal(grid.source, again.Select(r => r.data).ToArray());
            Assert.Equal(new[] { "全部好友" }, Texts(list));
            // Every row from the first fill is among the rows of the third. Three rows are reused
            // and one new row is added, which is why the list has 4 children, the length of its
            // longest source.
            Assert.Subset(again.ToHashSet(), rows.ToHashSet());
            Assert.Equal(4, list.transform.childCount);
            // Removed so that later tests on the shared canvas find no leftover list.
            Object.Destroy(list);
            Frames(1);
        }

        [Fact]
        public void PriceTiersAreReadAndABadAnswerGivesNone()
        {
            // present_level holds value,present pairs ([10,0] and [60,6]); product_list maps each
            // value to a product id, and mp_info adds the gift details for the value 60.
            string json = "{\"ret\":0,\"rate\":10,\"present_level\":\"[10,0,60,6]\","
                + "\"mp_info\":{\"utp_mpinfo\":[{\"num\":\"60\",\"send_type\":\"2\",\"send_rate\":\"0\",\"send_num\":\"6\",\"send_ext\":\"送6钻\"}]},"
                + "\"product_list\":[{\"num\":\"10\",\"productid\":\"diamond_10\"},{\"num\":\"60\",\"productid\":\"diamond_60\"}]}";
            PayMpInfo info = PayHelper.parsePayMpJsonInfo(json);
            Assert.Equal(10, info.rate);
            // Each pair from present_level becomes one tier, with its product id looked up by
            // value: 10 gives (10, 0, "diamond_10") and 60 gives (60, 6, "diamond_60").
            Assert.Equal(new[] { (10, 0, "diamond_10"), (60, 6, "diamond_60") }, info.mpList.Select(p => (p.mpValue, p.mpPresent, p.productId)));
            utp_mpinfo gift = info.mpList[1].utp_Info;
            // The gift's fields arrive as strings ("2", "6") and are read as numbers.
            Assert.Equal((2, 6, "送6钻"), (gift.send_type, gift.send_num, gift.send_ext));

            // A nonzero ret, a body cut short before its closing brace, and an odd-length
            // present_level each leave the tier list empty rather than throwing.
            Assert.Empty(PayHelper.parsePayMpJsonInfo("{\"ret\":1018,\"present_level\":\"[10,0]\"}").mpList);
            Assert.Empty(PayHelper.parsePayMpJsonInfo("{\"ret\":0,\"present_level\":\"[10,0]\"").mpList);
            Assert.Empty(PayHelper.parsePayMpJsonInfo("{\"ret\":0,\"present_level\":\"[10,0,60]\"}").mpList);
        }
    }
}
