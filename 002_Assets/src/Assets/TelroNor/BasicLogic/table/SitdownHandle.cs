/*
 * Routes two kinds of events: a raw resit-down message from the server and the model's table
 * sit-down result. The resit-down bytes are decoded into a TMsgReSitDown, stored in a field, and
 * handled at once unless the logo scene is loaded. Handling either asks for a seat again in resit
 * mode or leaves the game scene for the main scene. A sit-down result either switches to the game
 * scene on success or shows an info panel picked by the error code. The single instance subscribes
 * when it is first created, so Instance must be read once before any of these events can reach it.
 */
namespace TelroNor
{
    using System.Collections.Generic;
    using UnityEngine;
    using IxlaRio;
    using MiniGameClientProto;

    public class SitdownHandle :IEventListener
    {
        /// <summary>
        /// Created lazily on the first read of Instance; the constructor's subscriptions happen at
        /// that moment.
        /// </summary>
        static SitdownHandle m_Instance;
        /// <summary>
        /// Last decoded resit-down message; set in OnFireEvent and set back to null at the end of
        /// ProcessResitdownMsg.
        /// </summary>
        TMsgReSitDown m_tReSitdown= null;
        /// <summary>
        /// Private so the only instance comes from Instance; both subscriptions feed OnFireEvent.
        /// </summary>
        private SitdownHandle()
        {
            EventDispatcherManager.instance.AttachListener<ModelEvent>(
                this, ModelEvent.TableSitDown, true);
            EventDispatcherManager.instance.AttachListener<MSGID>(
                this, MSGID.MSGID_RESITDOWN, true);
        }
        public static SitdownHandle Instance
        {
            get {
                if (m_Instance == null)
                {
                    m_Instance = new SitdownHandle();
                }
                return m_Instance;
            }
        }

        public bool enabled { get; set; }

        /// <summary>
        /// Dispatches on dispatcherId, then key. Returns true for a resit-down message and when
        /// ProcessTableSitdown switches scene; every sit-down failure path and any other event
        /// returns false.
        /// </summary>
        public bool OnFireEvent(uint dispatcherId, uint key, object param1, object param2)
        {
            if(dispatcherId == (uint)EventDispatcherId.MSGID)
            {
                if(key == (uint)MSGID.MSGID_RESITDOWN)
                {
                    TMsgReSitDown tReSitdown = new TMsgReSitDown();
                    // param1 must be a byte array here; any other type makes the cast throw.
                    ProtoUtil.BytesToJceStruct((byte[])param1,tReSitdown);
                    TKLog.Debug(ProtoUtil.JceStructToString(tReSitdown));
                    m_tReSitdown = tReSitdown;
                    // While the logo scene is loaded the message is kept in m_tReSitdown but not
                    // acted on.
                    if (Application.loadedLevelName.Equals("LogoScene"))
                    {
                        TKLog.Debug("curr scene is logoscene，do not handle resdown");
                    }
                    else
                    {
                        ProcessResitdownMsg();
                    }
                    return true;
                }
            }
            else if (dispatcherId == (uint)EventDispatcherId.MODEL &&
                key == (uint)ModelEvent.TableSitDown)
            {
                // opType carries the code compared against the LGame constants below; opResult is
                // only written to the log.
                int opType = (int)param1;
                int opResult = (int)param2;
                // Removes the waiting panel that ProcessResitdownMsg opens under this id, whatever
                // the result.
                InfoPanel.RemoveInfoPanel("createRoomInfoPanelId");
                if (opType == (int)MiniGameClientProto.LGame.LS_NO_ERROR)
                {//坐下成功
                    BusyAnimation.CloseBusy();
                    // The busy animation is closed only on success; the return value is whether
                    // the scene was switched.
                    return ProcessTableSitdown();
                }
                else if (opType == (int)MiniGameClientProto.LGame.LS_ERR_USEMONEY_MIN)
                {
                    InfoPanel.ShowInfoPanel("您金币超出限制了噢，去更高级别的场次吧",
                        InfoPanel.OK, 0, true);
                }
                else if (opType == (int)MiniGameClientProto.LGame.LS_ERR_USEMONEY_NOT_ENOUGH)
                {//金币不足
                    // The shop panel opens only if the player presses OK and the main scene is
                    // still loaded when the callback runs.
                    InfoPanel.ShowInfoPanel("您金币不足，请购买金币？",
                        InfoPanel.OK | InfoPanel.CANCEL, 0, true, (flag, autoTimeOut) =>
                        {
                            if (flag == InfoPanel.OK &&
                                Application.loadedLevelName.Equals(SceneNames.MainScen_ugui))
                            {
                                GameObject oPanel = MainScene.instance.CreatePanel("more/shopPanel");
                                MainScene.instance.ShowPanel(oPanel);
                            }
                        });
                }
                else if (opType == (int)MiniGameClientProto.LGame.LS_ERR_LIVE_ROOM_DISAPPEAR ||
                    opType == (int)MiniGameClientProto.LGame.LS_ERR_WATCH_AFTER_FINISH_ROOM)
                {
                    // autoJoin is reset after its message is shown, so a later failure of this
                    // kind gets the generic error text.
                    if (GroupBoardPasswordPanel.autoJoin)
                    {
                        InfoPanel.ShowInfoPanel("您要加入的牌局已结束，房间已解散!", InfoPanel.OK, 0, true);
                        GroupBoardPasswordPanel.autoJoin = false;
                    }
                    else
                    {
                        InfoPanel.ShowInfoPanel(ErrorMessage.EcodeToString(opType), 
                            InfoPanel.OK, 0, true, (flag, autoTimeOut) =>
                            {
                                if (MainScene.instance != null && 
                                    MainScene.instance.currShowPanel.name == "GroupBoardPasswordPanel")
                                {// 密码错误
                                    MainScene.instance.currShowPanel.GetComponent<GroupBoardPasswordPanel>().ClearPwd();
                                }
                            });
                    }
                }
                else if (opType == (int)MiniGameClientProto.LGame.LS_ERR_BOARD_ID_NOT_EXIST)
                {//牌局不存在,应该是在返回大厅后断线的情况
                    // Cleared before either message, so the stored group id is gone even if the
                    // player dismisses the panel.
                    TableModel.instance.groupIdWhoCreateBoard = 0;
                    // A nonzero invite group id selects the join-group prompt; zero selects the
                    // create-failed message.
                    if (InviteModel.instance.groupId != 0)
                    {
                        InfoPanel.ShowInfoPanel("您不是此群成员，是否需要申请加入该群？", InfoPanel.OK | InfoPanel.CANCEL,
                            30, true, (flag, autoTimeOut) =>
                            {
                                if (flag == InfoPanel.OK &&
                                    Application.loadedLevelName.Equals(SceneNames.MainScen_ugui))
                                {//去申请加群
                                    GameObject oPanel = MainScene.instance.CreatePanel("GroupInfoPanel");
                                    GroupModel.Instance.currShowGroupId = InviteModel.instance.groupId;
                                    oPanel.GetComponent<GroupInfoPanel>().backPanel = "GroupMainPanel";
                                    MainScene.instance.ShowPanel(oPanel);
                                }
                            });
                    }
                    else
                    {
                        InfoPanel.ShowInfoPanel("创建牌局失败，" + ErrorMessage.EcodeToString(opType),
                            InfoPanel.OK, 30, true, (flag, autoTimeOut) =>
                            {
                                if (flag == InfoPanel.OK &&
                                    MainScene.instance != null &&
                                    MainScene.instance.currShowPanel.name == "GroupBoardPanel")
                                {
                                    MainScene.instance.currShowPanel.GetComponent<GroupBoardPanel>().backPanel = "GroupMainPanel";
                                    MainScene.instance.BackPanel();
                                }
                            });
                    }
                }
                else if (opType == (int)MiniGameClientProto.LGame.LS_ERR_LATE_JOIN)
                {//超时无法加入
                    // No late-join message is shown while the game scene is loaded.
                    if (!Application.loadedLevelName.Equals("PlayTexasScene_ugui"))
                    {
                        InfoPanel.ShowInfoPanel(LGame.ERR_SITDOWN_TIME_OUT, InfoPanel.OK, 
                            0, true, (flag, isTimeOut) => { });
                    }
                    
                }
                else
                {
                    string hint = string.Format("无法进入该场次，{0}",ErrorMessage.EcodeToString(opType));
                    InfoPanel.ShowInfoPanel(hint, InfoPanel.OK, 0, true, (flag, autoTimeOut) =>
                    {
                    });
                }
                // Reached by every failure branch; all of them then return false.
                TKLog.Debug("sitdown error:" + opType + "," + opResult);
                
                return false;
            }

            return false;
        }

        /// <summary>
        /// Every event key gets the same priority, 0.
        /// </summary>
        public int GetListenerPriority(uint eventKey)
        {
            return 0;
        }

        private void ProcessResitdownMsg()
        {
            // Guards against a call with no stored message, for example a second call after the
            // field was cleared.
            if(m_tReSitdown == null)
            {
                TKLog.Debug("resitdown is null!");
                return;
            }
            // A player still in play is seated again in resit mode, using the zone and room taken
            // from the message.
            if (m_tReSitdown.nGameState == (int)MiniGameClientProto.PlayerState.PS_PLAY)
            {
                TKLog.Debug("player is in game, send sitdown to server");
                //如果进入时在牌桌，不弹出进房间等待
                if (!Application.loadedLevelName.Equals("PlayTexasScene_ugui"))
                {
                    InfoPanel.ShowInfoPanel(LGame.INFO_JOIN_ROOM_WAIT, 0, 10, true, null, "createRoomInfoPanelId");
                }
                // Builds the request as key/value pairs: zoneId, sitmode as a short, and roomId.
                System.Collections.Hashtable sitdownData = TKUtils.Hash(new object[] { 
                    "zoneId",m_tReSitdown.nZoneID,
                    "sitmode",(short)(int)MiniGameClientProto.SitMode.SM_RE,
                    "roomId",m_tReSitdown.nRoomID
                });
                TableModel.instance.RequestSitDown(sitdownData,true);
            }
            else
            {
                // Not in play: only the game scene needs handling, by resetting table data and
                // returning to the main scene.
                if (Application.loadedLevelName.Equals("PlayTexasScene_ugui"))
                {
                    // A running replay keeps the player in the game scene.
                    if (!ReplayManager.Instance.IsPlayReplay)
                    {
                        TKLog.Debug("exit from game scene:" + Application.loadedLevelName);
                        TableModel.instance.ResetData();
                        SceneManager.instance.GotoScene("MainScen_ugui");
                    }
                    
                }
                else
                {
                    TKLog.Debug("no need to process resitdown msg:" + Application.loadedLevelName);
                }
            }

            // Cleared on every path past the null check, so the same message is never processed
            // twice.
            m_tReSitdown = null;
        }

        private bool ProcessTableSitdown()
        {
            // Switches only when the model reports the player in game and the game scene is not
            // already loaded. Replay flag and data are cleared first, so the scene opens for live
            // play rather than a replay.
            if (TableModel.instance.IsInGame() &&
                !Application.loadedLevelName.Equals("PlayTexasScene_ugui"))
            {
                ReplayManager.Instance.IsPlayReplay = false;
                ReplayManager.Instance.ReplayData = null;

                SceneManager.instance.GotoScene("PlayTexasScene_ugui");
                return true;

            }
            return false;
        }
    }
}
