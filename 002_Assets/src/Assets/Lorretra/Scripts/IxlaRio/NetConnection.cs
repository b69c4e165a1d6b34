/*
 * Keeps one TCP connection to a login server and moves length-prefixed packages between the Unity
 * main thread and two background threads. Connecting runs a DNS lookup and then an async
 * BeginConnect. Their results, along with disconnect notices from the reader thread, are mostly
 * queued on a task executor that Update drains. NetState and a retry counter decide whether a
 * failed attempt retries after a short timer or closes and reports RetryFail. Outgoing packages go
 * into a list shared with the sender thread; until a login reply arrives, most messages are held
 * in a second list and released when the reply is parsed. Update must run every frame for any of
 * this to progress.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Wup.Jce;
using MiniGameClientProto;
using System.IO;
using System.Threading;

namespace IxlaRio
{
    public class NetConnectionLorretra
    {
        /// <summary>
        /// ConnectServer(string,int) first calls CloseConnect, which sets DisConnected, so a
        /// connection can start from Init; StartConnecting itself accepts only ConnectFailed or
        /// DisConnected.
        /// </summary>
        public enum NETSTATE
        {
            Init            = 0,    // 未开始
            Connecting      = 1,    // 连接中
            Connected       = 2,    // 连接成功
            ConnectFailed   = 3,    // 连接失败
            DisConnected    = 4,    // 未连接
        }

        /// <summary>
        /// Raised as follows: Connecting in StartConnecting, Success in ConnectOK, Close in
        /// CloseConnect, RetryFail in ConnectFail once retries run out, and NotReachable in
        /// CheckReConnect.
        /// </summary>
        public enum NetEvent
        {
            Connecting,     // 正在连接
            Success,        // 连接成功
            Close,          // 连接断开
            RetryFail,      // 连接失败，重试u超过上限
            NotReachable,   // 无网络，无法连接
        }

        public delegate void NetConnectionCallback(NetEvent netEvent);

        /// <summary>
        /// When retries are used up, subscribers get Close and then RetryFail, because ConnectFail
        /// calls CloseConnect before raising RetryFail.
        /// </summary>
        public event NetConnectionCallback netConnectionCallback;

        private NETSTATE m_NetState = NETSTATE.Init;
        /// <summary>
        /// The setter writes the field with no checks; the transition rules live in
        /// StartConnecting, ConnectOK, ConnectFail and CloseConnect.
        /// </summary>
        public NETSTATE NetState
        {
            get { return m_NetState; }
            set { m_NetState = value; }
        }

        /// <summary>
        /// Once ConnectServer(string,int) has stored a target, that value wins. Otherwise the host
        /// depends on the environment type, and the last branch covers any type other than formal,
        /// test and dev.
        /// </summary>
        private string m_NetHostName
        {
            get
            {
                if (!string.IsNullOrEmpty(m_strIp))
                    return m_strIp;
                if (EnvmentManager.instance.EnvType == EnvmentManager.ENV_TYPE.FORMAL_ENV)
                {
                    return "login.game.example";
                }
                else if (EnvmentManager.instance.EnvType == EnvmentManager.ENV_TYPE.TEST_ENV)
                {
                    return "testlogin.game.example";
                }
                else if (EnvmentManager.instance.EnvType == EnvmentManager.ENV_TYPE.DEV_ENV)
                {
                    return "devlogin.game.example";
                }
                else
                {
                    return "10.12.17.143";
                }
            }
        }


        /// <summary>
        /// Returns the resolved target name, which may be a DNS name rather than a numeric address.
        /// </summary>
        public string GetConnectIP()
        {
            return m_NetHostName;
        }

        /// <summary>
        /// CheckReConnect uses this to hold off automatic reconnects while the device has no
        /// network.
        /// </summary>
        public static bool IsNotReachable()
        {
            return Application.internetReachability == NetworkReachability.NotReachable;
        }

        /// <summary>
        /// When there is no client, only the header text is logged.
        /// </summary>
        public void PrintDebugInfo()
        {
            System.Text.StringBuilder oBuilder = new System.Text.StringBuilder();
            if(m_tcpClient!=null)
            {
                oBuilder.Append("tcpClientConnected=").Append(m_tcpClient.Connected);
                oBuilder.Append(",NetState=").Append(NetState);
                oBuilder.Append(",m_ReTryTimes").Append(m_ReTryTimes);
            }
            TKLog.Debug("--NetConnection Debug Info--"+oBuilder.ToString());
        }


        // 发包
        public void SendMsg(MiniGameHttpProto.CMDID iCmdId, JceStruct msg)
        {
            // The command is wrapped into a MSGID_TRANSMIT_HTTPSVR transport message. Encryption
            // follows the build flag alone.
            TKLog.Debug("Send CmdId=" + (int)iCmdId + " " + iCmdId.ToString() + "," + ProtoUtil.JceStructToString(msg));

            SendMsg((int)MSGID.MSGID_TRANSMIT_HTTPSVR, ProtoUtil.ToTransHttpRequest((int)iCmdId, msg), BuildConfig.bEncrypt);
        }

        public void SendMsg(MiniGameClientProto.MSGID iMsgId, JceStruct msg, bool bNeedEncrypt = true)
        {
            // Encryption is applied only when both the caller and the build flag ask for it;
            // bNeedEncrypt true with bEncrypt false sends plaintext.
            SendMsg((int)iMsgId, msg, bNeedEncrypt && BuildConfig.bEncrypt);
        }

        private void sendHelloMsg()
        {
            // m_oRequestTimer stays 0 until something is sent after login, so no heartbeat goes
            // out before that. Example: last send at 100 s realtime means a hello on the first
            // Update after 115 s. That send sets the timer again, so hellos repeat every 15 s of
            // idle time.
            if (m_oRequestTimer > 0f && Time.realtimeSinceStartup > (m_oRequestTimer + 15f))
            {
                m_oRequestTimer = 0.0f;
                if (m_bHasLoginResp)
                {
                    TMsgRequestHello msg = new TMsgRequestHello();
                    // Because bNeedEncrypt is false, the missing-encrypt-action check in SendMsg
                    // cannot block the heartbeat.
                    SendMsg(MSGID.MSGID_HELLO, msg, false);//心跳不加密
                }
            }
        }

        /// <summary>
        /// Every send path ends here. It builds a TPackage and puts it either in the send list,
        /// which the sender thread drains, or in the held list, which waits for the login reply.
        /// </summary>
        public void SendMsg(int iMsgId, JceStruct msg, bool bNeedEncrypt)
        {
            TKLog.Debug("Send MsgId=" + iMsgId + " " + ((MSGID)iMsgId).ToString());

            // Each send after login restarts the heartbeat countdown, so hellos go out only after
            // 15 s with no other traffic.
            if (m_bHasLoginResp)
            {
                m_oRequestTimer = Time.realtimeSinceStartup;
            }

            // When encryption is wanted but no encrypt action is installed, the message is not
            // queued anywhere: it is dropped and an upload report is started.
            if(bNeedEncrypt && ProtoUtil.mEncryptAction == null)
            {
                TKLog.Debug("Send MsgId=" + iMsgId + " " + ((MSGID)iMsgId).ToString() + ", fail!, encryptAction null");
                TelroNor.LogReport.instance.StartUpload("SendMsgEncrytActionNull");
                return;
            }

            // A null package means building or encrypting failed; the message is logged and
            // dropped.
            TPackage package = ProtoUtil.ToTPackageRequest(iMsgId, msg , bNeedEncrypt);
            if (package != null)
            {
                // This lock covers the whole if/else below. EnqueueRespondMsg flushes and
                // CloseConnect clears the held list under the same lock, so a package is never
                // added while that list is being flushed or cleared. Before a login reply, only
                // login, speed-test push and ids 11600 to 11699 go straight to the send list.
                lock (m_packetListToSendAfterLogin)
                if (m_bHasLoginResp || iMsgId == (int)MSGID.MSGID_LOGIN || iMsgId == (int)MSGID.MSGID_PUSH_SPEEDTEST ||
                    (iMsgId >= 11600 && iMsgId <= 11699))
                {

                    // Sending a new login clears the flag, so ordinary messages are held again
                    // until the next login reply arrives.
                    if(iMsgId == (int)MSGID.MSGID_LOGIN)
                        m_bHasLoginResp = false;

                    lock (m_packetListToSend)
                    {
                        m_packetListToSend.Add(package);
                    }
                }
                else
                {   // 作登录回应前，不能发其他消息
                    m_packetListToSendAfterLogin.Add(package);
                }
            }
            else
            {
                TKLog.Debug("Send MsgId=" + iMsgId + " " + ((MSGID)iMsgId).ToString() +", encryped failed!!");
            }
            // This check only logs; the package stays queued. While Connecting it is sent once
            // ConnectOK starts the sender thread, and retries do not clear it. The next
            // CloseConnect discards it, including the one at the start of ConnectServer.
            if (NetState != NETSTATE.Connected)
            {
                TKLog.Debug("Send MsgId=" + iMsgId + " " + ((MSGID)iMsgId).ToString() + " error, netstat=" + NetState.ToString());
            }
        }

        // 收到回包.在UI线程调用
        public void FilterRespondMsg(Func<FireMsgData, bool> fFilter)
        {
            // Removes every pending entry for which fFilter returns true, so the predicate selects
            // entries to drop. Matches are collected first because removing from a List inside its
            // foreach throws. The lock keeps the receiver thread from appending during the scan.
            lock (m_packetListToFire)
            {
                List<FireMsgData> filteredList = new List<FireMsgData>();

                foreach (var data in m_packetListToFire)
                {
                    if (fFilter(data))
                        filteredList.Add(data);
                }

                foreach(var data in filteredList)
                {
                    m_packetListToFire.Remove(data);
                }
            }
        }

        public void EnqueueRespondMsg(TPackage msg)
        {
            // Server time is updated from every package, heartbeats included, before any message
            // is split out.
            ProtoUtil.ServerTime = msg.lServerTime;

            // This runs on the receiver thread. The lock is the one TriggerEvent and
            // FilterRespondMsg use on the main thread.
            lock (m_packetListToFire)
            {
                FireMsgData[] datas = ProtoUtil.ToFireMsgDatas(msg);
                for(int i = 0, cnt = datas.Length; i < cnt; ++i)
                {
                    TKLog.Debug(String.Format("Receive tPackage,iSequence={0}, msgid={1}, dataLength={2}",
                        msg.iSequence, ((MSGID)datas[i].msgId).ToString(), datas[i].buffer.Length));

                    // Heartbeat replies are consumed here and never reach the fire list.
                    if (datas[i].msgType == FireMsgType.TCP_PKG && datas[i].msgId == (int)MSGID.MSGID_HELLO)
                    {//tcp heartbeat
                        continue;
                    }
                    else if (datas[i].msgType == FireMsgType.TCP_PKG && datas[i].msgId == (int)MSGID.MSGID_LOGIN)
                    {
                        TMsgResponseLogin login = new TMsgResponseLogin();
                        ProtoUtil.BytesToJceStruct(datas[i].buffer, login);
                        // The uin is stored only for result 0, but the flag below is set for any
                        // nResultID, so held messages are released after every login reply.
                        if (login.nResultID == 0)
                        {
                            ProtoUtil.uin = (uint)login.lUin;
                        }
                        m_bHasLoginResp = true;
                        // Locks nest in the same order as in SendMsg: held list first, then send
                        // list.
                        lock (m_packetListToSendAfterLogin)
                        if (m_packetListToSendAfterLogin.Count > 0)
                        {
                            for (int j = 0; j < m_packetListToSendAfterLogin.Count; j++)
                            {//uin必填
                                TPackage tPackageTemp = m_packetListToSendAfterLogin[j] as TPackage;
                                // Packages held before login may carry no uin. A zero uin is
                                // filled from the reply, and a nonzero one is kept.
                                if (tPackageTemp.iUin == 0)
                                    tPackageTemp.iUin = (int)login.lUin;
                                for (int i1 = 0; i1 < tPackageTemp.vecMsgHead.Count; i1++)
                                {
                                    TKLog.Debug("m_packetListToSendAfterLogin: msdID:" + ((MSGID)tPackageTemp.vecMsgHead[i1].nMsgID).ToString());
                                }
                                lock (m_packetListToSend)
                                m_packetListToSend.Add(m_packetListToSendAfterLogin[j]);
                            }
                            // Held packages are appended in their original order, after anything
                            // already in the send list.
                            m_packetListToSendAfterLogin.Clear();
                        }
                    }
                    // The login reply itself still goes to the fire list, so listeners receive it.
                    m_packetListToFire.Add(datas[i]);
                }
            }
        }


        // 成功表示已经请求连接
        public bool IsConnected()
        {
            // True only from ConnectOK until CloseConnect nulls the client; while Connecting this
            // returns false.
            return m_tcpClient != null && NetState == NETSTATE.Connected;
        }


        // 请求连接 
        public void ConnectServer()
        {
            // Accepted only from Init or DisConnected. For an environment type with no matching
            // branch nothing connects, but m_stopped has still been cleared.
            if (NetState == NETSTATE.Init || NetState == NETSTATE.DisConnected)
            {
                // Update does nothing while m_stopped is true, and this is the only place that
                // clears it.
                m_stopped = false;

                if (EnvmentManager.instance.EnvType == EnvmentManager.ENV_TYPE.FORMAL_ENV)
                {
                    ConnectServer("login.game.example", 8080);
                }
                else if (EnvmentManager.instance.EnvType == EnvmentManager.ENV_TYPE.TEST_ENV)
                {
                    ConnectServer("testlogin.game.example", 8080);
                }
                else if (EnvmentManager.instance.EnvType == EnvmentManager.ENV_TYPE.DEV_ENV)
                {
                    ConnectServer("devlogin.game.example", 8080);
                }
            }
            else
            {
                TKLog.Debug("ConnectServer Error: NetState=" + NetState);
            }
        }


        // 请求连接到指定服务器
        public void ConnectServer(string strIp, int nPort)
        {
            TKLog.Debug("ConnectServer:" + strIp + ":" + nPort);

            // CloseConnect puts the state into DisConnected, which StartConnecting requires. It
            // also clears queued packages, signals any old threads to stop and raises Close if a
            // client existed.
            CloseConnect();

            m_Port = nPort;
            // Storing the target makes m_NetHostName return it from now on, so DNS, retries and
            // host-name connects all use it.
            m_strIp = strIp;

            // Resets the attempt budget to three.
            EnableRetry(true);
            StartConnecting();
        }


        public void StopConnectServer()
        {
            TKLog.Debug("StopConnectServer");
            // Set first so Update stops running queued tasks, reconnect checks, dispatch and
            // heartbeats.
            m_stopped = true;

            CloseConnect();
            // With retries at 0 and the connect, retry and DNS timers cleared, no pending timeout
            // can reach ConnectFail and start another attempt.
            EnableRetry(false);
            RemoveConnectTimer();
            RemoveRetryTimer();
            RemoveDnsTimer();

            // 清除还没有运行的dns任务
            m_netdns.CancelResolve();
            // Drops results already queued for the main thread, such as a pending ConnectOK or
            // ConnectFail.
            m_taskExecutor.Clear();
        }

        // update
        public void Update()
        {
            // While stopped, received messages pile up in the fire list and are not dispatched.
            if (m_stopped)
                return;

            // Queued tasks run first, so connection results from other threads are applied before
            // the reconnect check. Dispatch and the heartbeat follow.
            m_taskExecutor.Update();
            CheckReConnect();
            TriggerEvent();
            sendHelloMsg();
        }

        // 成功后才会真正有连接
        private void StartConnectionByCallBack(System.Net.IPAddress ipAddr)
        {
            // m_tcpClientLock is shared with ConnectTimeout and CallBackMethod, so neither sees a
            // client that is half replaced. A client created from the address's family gets a
            // socket matching that address type. A null address makes BeginConnect resolve
            // m_NetHostName itself.
            lock (m_tcpClientLock)
            {
                TKLog.Debug("StartConnecting");

                try
                {
                    if (m_tcpClient != null)
                    {
                        m_tcpClient.Close();
                        m_tcpClient = null;
                    }
                    if (m_tcpClient == null)
                    {
                        if (ipAddr != null)
                        {
                            m_tcpClient = new System.Net.Sockets.TcpClient(ipAddr.AddressFamily);
                        }
                        else
                        {
                            m_tcpClient = new System.Net.Sockets.TcpClient();
                        }
                    }
                    // The connect timer starts before BeginConnect. If BeginConnect throws,
                    // ConnectFail removes that timer again and counts the attempt.
                    BeginConnectTimer();
                    if (ipAddr == null)
                    {
                        TKLog.Debug("m_tcpClient.BeginConnect:" + m_NetHostName + "," + m_Port.ToString());
                        m_tcpClient.BeginConnect(m_NetHostName, m_Port, CallBackMethod, this);
                    }
                    else
                    {
                        TKLog.Debug("m_tcpClient.BeginConnect:" + ipAddr.ToString() + "," + m_Port.ToString());
                        m_tcpClient.BeginConnect(ipAddr, m_Port, CallBackMethod, this);
                    }
                    TKLog.Debug("m_tcpClient.BeginConnect--");
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    TKLog.Debug("SocketException " + se.Message);

                    ConnectFail();
                }
                catch (System.Exception e)
                {
                    TKLog.Debug("other exception " + e.Message);

                    ConnectFail();
                }
            }
        }

        /// <summary>
        /// Resolves the host and reports back through AddConnetcionTask or
        /// ConnectFailFromOtherThread; it also receives HTTP DNS notices.
        /// </summary>
        private NetDns m_netdns = new NetDns();


        // 开始一个连接
        private void StartConnecting()
        {
            // Init is not accepted, so a first connection has to go through ConnectServer. Moving
            // to Connecting before the lookup lets later results and timeouts check that the
            // attempt is still current.
            if (NetState == NETSTATE.ConnectFailed || NetState == NETSTATE.DisConnected)
            {
                NetState = NETSTATE.Connecting;

                if(netConnectionCallback!=null)
                {
                    netConnectionCallback(NetEvent.Connecting);
                }

                // The DNS timer is armed before the request, so a lookup that never answers still
                // ends in ConnectFail.
                BeginDnsResolveTimer();
                m_netdns.RequestResolveDnsAsync(m_NetHostName, AddConnetcionTask, ConnectFailFromOtherThread);
            }
            else
            {
                TKLog.Debug("StartConnecting ignore, NetState=" + NetState.ToString());
            }
        }

        // 添加到主线程TaskExecutor队列择时执行
        private void AddConnetcionTask(System.Net.IPAddress ipAddr, bool bExecuteNow)
        {
            // With bExecuteNow the connect starts at once on the calling thread. Otherwise it is
            // deferred to Update and skipped if the state is no longer Connecting, for example
            // after a DNS timeout or a stop.
            if(bExecuteNow)
            {
                RemoveDnsTimer();
                StartConnectionByCallBack(ipAddr);
            }
            else
            {
                m_taskExecutor.Add(()=>{
                    if (NetState == NETSTATE.Connecting)
                    {
                        TKLog.Debug("ComeTo AddConnectionTask");
                        RemoveDnsTimer();
                        StartConnectionByCallBack(ipAddr);
                    }
                });
            }
        }

        // 部份手机connect不成功时没返回,需要主动关闭
        private void ConnectTimeout()
        {
            // Runs TcpConnectTimeout after BeginConnect. Closing and nulling the client means a
            // late CallBackMethod finds it null and ignores the event. If the socket is already
            // connected, only a log line is written and the queued ConnectOK proceeds.
            lock (m_tcpClientLock)
            {
                if (m_tcpClient != null && !m_tcpClient.Connected)
                {
                    TKLog.Debug("BeginConnect Timeout, Close socket");
                    m_tcpClient.Close();
                    m_tcpClient = null;
                    ConnectFail();
                }
                else
                {
                    TKLog.Debug("BeginConnect m_tcpClient is connected");
                }
            }
        }

        // dns解析超时
        void DnsResolveTimeout()
        {
            // A DNS timeout counts as one failed attempt, just like a refused connect.
            TKLog.Debug("DnsResolveTimeout");
            m_netdns.CancelResolve();
            ConnectFail();
        }



        /// <summary>
        /// Each Begin call overwrites its id, so only the latest timer of each kind can be cleared.
        /// </summary>
        private long m_connectTimerId = 0 ;
        private long m_dnsResolveTimerId = 0;
        private long m_retryTimerId = 0;

        private void BeginDnsResolveTimer()
        {
            m_dnsResolveTimerId = TimerManager.instance.SetTimeout((id, p1, p2)=>{DnsResolveTimeout();}, NetDnsResolveTimeout);
        }

        private void BeginConnectTimer()
        {
            m_connectTimerId = TimerManager.instance.SetTimeout((id, p1, p2)=>{ConnectTimeout();}, TcpConnectTimeout);
        }
        private void RemoveConnectTimer()
        {
            TimerManager.instance.ClearTimeout(m_connectTimerId);
        }
        private void BeginRetryTimer()
        {
            // Waits 0.3 in the timer's units, then repeats the whole attempt, DNS lookup included,
            // through StartConnecting.
            m_retryTimerId = TimerManager.instance.SetTimeout((id, p1, p2)=>{ TKLog.Debug("m_ReTryTimes="+m_ReTryTimes);StartConnecting();},0.3f);
        }
        private void RemoveRetryTimer()
        {
            TimerManager.instance.ClearTimeout(m_retryTimerId);
        }
        private void RemoveDnsTimer()
        {
            TimerManager.instance.ClearTimeout(m_dnsResolveTimerId);
        }

        // 触发事件回调
        private void TriggerEvent()
        {
            // Messages are dispatched in arrival order. While the dispatcher is locked the loop
            // stops and the rest waits for later frames. Handlers run inside this lock, so the
            // receiver thread blocks on enqueueing until they return.
            lock (m_packetListToFire)
            {
                while (m_packetListToFire.Count > 0 && !EventDispatcherManager.instance.IsLockEventDispatcher())
                {
                    FireMsgData msg = m_packetListToFire[0];

                    m_packetListToFire.RemoveAt(0);

                    if (msg.msgType == FireMsgType.TCP_PKG)
                    {
                        // TCP packages are dispatched by MSGID and HTTP packages by CMDID; any
                        // other type is logged and dropped.
                        EventDispatcherManager.instance.FireEvent<MiniGameClientProto.MSGID>((MiniGameClientProto.MSGID)msg.msgId, msg.buffer);
                    }
                    else if (msg.msgType == FireMsgType.HTTP_PKG)
                    {
                        EventDispatcherManager.instance.FireEvent<MiniGameHttpProto.CMDID>((MiniGameHttpProto.CMDID)msg.msgId, msg.buffer);
                    }
                    else
                    {
                        TKLog.Error("unknow MsgType for fire:" + (int)msg.msgType);
                    }
                }
            }
        }

        // 连接断开重连
        private void CheckReConnect()
        {
            // After a drop from Connected, retries are 3, so the next Update reconnects. After
            // exhausted retries, a pause or a stop they are 0, so nothing happens.
            if (NetState == NETSTATE.DisConnected && !IsNotReachable() && m_ReTryTimes>0)
            {
                TKLog.Debug("CheckReConnect,Connecting");

                StartConnecting();
            }
            else if(m_netCheck)
            {
                m_netCheck = false;
            
                if(netConnectionCallback!=null && Application.internetReachability == NetworkReachability.NotReachable)
                    netConnectionCallback(NetEvent.NotReachable);
            }
        }


        // 通知子线程取消运行
        public void SetTerminateFlag()
        {
            // This only raises flags; each thread exits when its loop next checks, so a receiver
            // blocked in Read stays until Read returns or throws.
            if (m_sender != null)
                m_sender.SetTerminateFlag();
            if (m_receiver != null)
                m_receiver.SetTerminateFlag();
        }

        // 等待子线程取消
        public void WaitTermination()
        {
            // Blocks the caller until both threads have ended.
            if (m_sender != null)
                m_sender.WaitTermination();
            if (m_receiver != null)
                m_receiver.WaitTermination();
        }

        protected void StartReceiveThread()
        {
            if (m_tcpClient == null)
                return;

            // The receiver gets this object so it can queue parsed packages and report
            // disconnects.
            m_receiver = new ReceiverThread(m_tcpClient.GetStream(), this);
            m_receiver.Run();
        }

        protected void StartSendThread()
        {
			if (m_tcpClient == null)
				return;

            // The sender shares m_packetListToSend by reference, so SendMsg and the login flush
            // add straight to its queue.
            m_sender = new SenderThread(m_tcpClient.GetStream(), m_packetListToSend, m_tcpClient);
            m_sender.Run();
        }

        private void EnableRetry(bool isEnable)
        {
            TKLog.Debug("EnableRetry:"+isEnable);
            // Three means three connect attempts before RetryFail: ConnectFail pre-decrements and
            // retries only while the count stays above 0.
            m_ReTryTimes = isEnable ? 3 : 0;
        }

        public void NotifyApplicationPause(bool isPause)
        {
            // At 0, CheckReConnect does not reconnect while paused, and an attempt that fails then
            // goes straight to close and RetryFail. On resume the budget returns to 3 unless the
            // connection was stopped.
            if (isPause)
            {
                EnableRetry(false);
            }
            else
            {
                if (!m_stopped)
                {
                    EnableRetry(true); 
                }
            }            
        }

        public void NotifyDisConnectFromOtherThread()
        {
            TKLog.Debug("NotifyDisConnectFromOtherThread");
            // The receiver thread cannot touch connection state itself, so the close runs later on
            // the main thread through the executor.
            m_taskExecutor.Add(NotifyDisConnect);
        }

        public void NotifyDisConnect()
        {
            TKLog.Debug("NotifyDisConnect");
            // Only a Connected state reacts, so repeated notices about a connection that has
            // already changed state are ignored.
            if(NetState == NETSTATE.Connected)
            {
                CloseConnect();
                m_netCheck = true;
            }
            else
            {
                TKLog.Debug("NotifyDisConnect NetState="+NetState);
            }
        }

        // 关闭通讯
        public void CloseConnect()
        {
            // The state changes first, so a disconnect notice that arrives later finds
            // DisConnected and is ignored. Both outgoing lists and the login flag are cleared, so
            // messages queued for the old connection are not replayed.
            NetState = NETSTATE.DisConnected;

            TKLog.Debug("CloseConnect");

            lock(m_packetListToSend)
            {
                m_packetListToSend.Clear();
            }
            lock (m_packetListToSendAfterLogin)
            m_packetListToSendAfterLogin.Clear();
            m_bHasLoginResp = false;

            SetTerminateFlag();

            // With no client there is no Close event; it is raised only when an existing client
            // was torn down.
            if (m_tcpClient == null)
            {
                TKLog.Debug("CloseConnect m_tcpClient already");
                return;
            }

            // The stream and client are closed only when connected. The reference is dropped in
            // either case.
            if (m_tcpClient.Connected)
            {
                try
                {
                    m_tcpClient.GetStream().Close();
                }
                catch (Exception e)
                {
                    TKLog.Debug("CloseConnect Stream Close exception:" + e.ToString());
                }

                try
                {
                    m_tcpClient.Close();
                }
                catch (Exception e)
                {
                    TKLog.Debug("CloseConnect TcpClient Close exception:" + e.ToString());
                }
            }
            else
            {
                TKLog.Debug("CloseConnect, tcp not connectd");
            }

            m_tcpClient = null;

            if(netConnectionCallback!=null)
                netConnectionCallback(NetEvent.Close);
        }

        protected void ConnectOK()
        {
            TKLog.Debug("ConnectOK");
            // Accepted only from Connecting, so a success reported after a timeout or stop does
            // nothing. Retries reset to 3, so a later drop gets a fresh budget.
            if (NetState == NETSTATE.Connecting)
            {
                NetState = NETSTATE.Connected;

                RemoveConnectTimer();

                // The sender starts before the receiver, so packages queued while Connecting, such
                // as a login, go out immediately.
                StartSendThread();
                StartReceiveThread();
                EnableRetry(true);

                if(netConnectionCallback!=null)
                    netConnectionCallback(NetEvent.Success);
            }
            else
            {
                TKLog.Debug("ConnectOK ignore, NetState=" + NetState.ToString());
            }
        }

        // 从子线程回调过来的协议，放到主线程队列
        private void ConnectFailFromOtherThread()
        {
            // Failures reported on another thread are applied on the main thread through the
            // executor.
            m_taskExecutor.Add(()=>{ConnectFail();});
        }

        private void ConnectFail()
        {
            TKLog.Debug("ConnectFail");
            if(NetState == NETSTATE.Connecting)
            {
                NetState = NETSTATE.ConnectFailed;

	            RemoveDnsTimer();
                RemoveConnectTimer();

                // From 3: the first failure leaves 2 and retries, the second leaves 1 and retries,
                // the third leaves 0 and closes. If the budget was 0, as when paused, it becomes
                // -1 and closes at once.
                if (--m_ReTryTimes > 0)
                {
                    BeginRetryTimer();
                }
                else
                {
                    CloseConnect();

                    if (netConnectionCallback != null)
                        netConnectionCallback(NetEvent.RetryFail);
                }
            }
            else
            {
                TKLog.Debug("ConnnectFail ignore, NetState=" + NetState.ToString());
            }
        }

        /// <summary>
        /// Hands an HTTP DNS result string to the resolver.
        /// </summary>
        public void OnHttpDnsNotify(string ips)
        {
            m_netdns.OnHttpDnsNotify(ips);
        }

        /// <summary>
        /// Completion callback for BeginConnect, running on whatever thread the socket uses. The
        /// instance comes from AsyncState, and the result is queued to the main thread rather than
        /// applied here.
        /// </summary>
        private static void CallBackMethod(IAsyncResult asyncresult)
        {
            TKLog.Debug("CallBackMethod: threadid=" + System.Threading.Thread.CurrentThread.ManagedThreadId);

            var self = asyncresult.AsyncState as NetConnectionLorretra;

            lock (self.m_tcpClientLock)
            {
                bool isConnectFail = false;
                bool ignoreEvent = false;
                var tcpClient = self.m_tcpClient;
                // TcpClient.BeginConnect在断网情况下，在低版本联通telecom手机上，
                // 不是调用callback.而是直接创建另外一个连接
                // 但在另外的手机上是正常回调的. 我们可以设定一个超时器，当无网络时，策略是CloseByTimeOut
                if (tcpClient == null)
                {
                    TKLog.Debug("CallBackMethod tcpclient null");
                    // A null client means ConnectTimeout or a close has already handled this
                    // attempt, so the event is ignored.
                    ignoreEvent = true;
                }
                else
                {
                    if (!tcpClient.Connected)
                    {
                        TKLog.Debug("CallBackMethod connect fail:" + (tcpClient == null ? "null" : tcpClient.Connected.ToString()));

                        isConnectFail = true;
                    }

                    try
                    {
                        // EndConnect is called even after a failure seen through Connected, so the
                        // async operation completes. ObjectDisposedException means the socket was
                        // closed underneath and is ignored; any other exception counts as a
                        // failure.
                        tcpClient.EndConnect(asyncresult);

                        if (!isConnectFail)
                        {
                            // Options are applied only after a successful connect: 1 MiB buffers
                            // and 30,000 ms timeouts, from the constants below.
                            tcpClient.NoDelay = true;
                            // orign 10240, modified 100k, now has no use
                            tcpClient.ReceiveBufferSize = NetConnectionLorretra.TcpClientReceiveBufferSize;
                            tcpClient.ReceiveTimeout = NetConnectionLorretra.TcpClientReceiveTimeout;

                            // orign 10240, modified 1m, now has no use
                            tcpClient.SendBufferSize = NetConnectionLorretra.TcpClientSendBufferSize;
                            tcpClient.SendTimeout = NetConnectionLorretra.TcpClientSendTimeout;
                        }
                    }
                    catch (ObjectDisposedException e)
                    {
                        TKLog.Debug("CallBackMethod exception1:" + e.Message);
                        ignoreEvent = true;
                    }
                    catch (Exception e)
                    {
                        TKLog.Debug("CallBackMethod exception2:" + e.Message);
                        isConnectFail = true;
                    }
                }

                if (!ignoreEvent)
                {
                    if (!isConnectFail)
                    {
 	                    self.m_taskExecutor.Add(()=>{
                            self.ConnectOK();
                        } );
                }
                else
                    {
                        self.m_taskExecutor.Add(()=>{
                            self.ConnectFail();
                        } );
                    }
                }
                else
                {
                    TKLog.Debug("CallBackMethod CloseByTimeout, ignore callback to mainthread");
                }
            }
        }


        // 接收数据线程类
        private class ReceiverThread : NetThread
        {
            private const uint MaxPacketSize = 1024 * 512;// 512 Kb

            /// <summary>
            /// Each frame starts with a 2-byte big-endian length that counts the header itself.
            /// </summary>
            private const short PACKAGE_HEADER_SIZE = 2;
            private byte[] m_recBuf;
            private int m_recBufOffset;

            private NetConnectionLorretra m_NetConnection;

            public ReceiverThread(System.Net.Sockets.NetworkStream stream, NetConnectionLorretra netSys)
                : base(stream)
            {
                // Frame lengths are 16-bit, so any partial frame left unparsed is under 64 KiB and
                // always fits in this 1 MiB buffer.
                m_recBuf = new byte[1024 * 1024];// 1Mb
                m_recBufOffset = 0;

                m_NetConnection = netSys;
            }

            protected override void Main()
            {
                TKLog.Debug("ReceiverThread.Main: Begin,threadid=" + System.Threading.Thread.CurrentThread.ManagedThreadId);

                // Alternates a blocking read with parsing every complete frame now in the buffer.
                while (!IsTerminateFlagSet())
                {
                    ReadFromStream();
                    ScanPackets();
                }

                TKLog.Debug("ReceiverThread.Main: End,threadid=" + System.Threading.Thread.CurrentThread.ManagedThreadId);
            }

            protected void ReadFromStream()
            {
                if (NetStream.CanRead)
                {
                    try
                    {
                        // Reads into the free space after the unparsed bytes and blocks until data
                        // arrives.
                        int nRead = NetStream.Read(m_recBuf, m_recBufOffset, m_recBuf.Length - m_recBufOffset);
                        m_recBufOffset += nRead;
                        // A zero-byte read means the peer closed the connection: the receiver
                        // reports it and stops.
                        if (nRead == 0 && m_NetConnection != null)
                        {
                            TKLog.Debug("NetStream.Read length = 0, threadid=" + System.Threading.Thread.CurrentThread.ManagedThreadId);
                            m_NetConnection.NotifyDisConnectFromOtherThread();

                            SetTerminateFlag();
                        }
                    }
                    catch (System.Exception e)
                    {
                        TKLog.Error("ReceiverThread ReadFromStream:" + e.ToString() + ",threadid=" + System.Threading.Thread.CurrentThread.ManagedThreadId);
                        if (m_NetConnection != null)
                        {
                            m_NetConnection.NotifyDisConnectFromOtherThread();
                            SetTerminateFlag();
                        }
                    }
                }
                else
                {
                    // When the stream cannot be read, it sleeps 16 ms and checks again.
                    Thread.Sleep(16);
                }
            }

            protected void ScanPackets()
            {
                while (m_recBufOffset > PACKAGE_HEADER_SIZE && !IsTerminateFlagSet())
                {
                    ushort pkgSize = 0;
                    // The length is big-endian. Example: bytes 0x01 0x2C give 300, a frame with a
                    // 298-byte body.
                    if (BitConverter.IsLittleEndian)
                    {
                        pkgSize = BitConverter.ToUInt16(new byte[] { m_recBuf[1], m_recBuf[0] }, 0);
                    }
                    else
                    {
                        pkgSize = BitConverter.ToUInt16(new byte[] { m_recBuf[0], m_recBuf[1] }, 0);
                    }

                    // 包长度小于包头长度，数据流已无法继续解析
                    if (pkgSize < PACKAGE_HEADER_SIZE)
                    {
                        TKLog.Error("ReceiverThread ScanPackets invalid pkgSize=" + pkgSize + ",threadid=" + System.Threading.Thread.CurrentThread.ManagedThreadId);
                        m_recBufOffset = 0;
                        if (m_NetConnection != null)
                        {
                            m_NetConnection.NotifyDisConnectFromOtherThread();
                        }
                        SetTerminateFlag();
                        break;
                    }

                    // 包是完整的
                    if (pkgSize <= m_recBufOffset)
                    {
                        // The body is copied without the header. A body that fails to decode is
                        // still consumed, and no message is produced.
                        byte[] dataPkg = new byte[pkgSize - PACKAGE_HEADER_SIZE];
                        Array.Copy(m_recBuf, PACKAGE_HEADER_SIZE, dataPkg, 0, dataPkg.Length);

                        TPackage tPack = new TPackage();
                        bool success = ProtoUtil.FromTPackageResponse(dataPkg, tPack);
                        if (success)
                        {
                            m_NetConnection.EnqueueRespondMsg(tPack);
                        }

                        // remove the previous packet from the receive buffer
                        if (m_recBufOffset > pkgSize)
                        {
							// Leftover bytes move to the front. Example: offset 500 and frame 300
							// move 200 bytes to 0–199, and the offset becomes 200.
							int i = pkgSize;
							int j = 0;
							while (i < m_recBufOffset)
                            {
                                m_recBuf[j] = m_recBuf[i];
								++i;
								++j;
                            }
                            m_recBufOffset -= pkgSize;
                        }
                        else
                        {
                            m_recBufOffset = 0;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }

        }

        // 发送数据线程类
        private class SenderThread : NetThread
        {
            private const short PACKAGE_HEADER_SIZE = 2;
            private const int MaxPacketSize = 1024 * 512;// 512 Kb
            /// <summary>
            /// This is the connection's m_packetListToSend, shared with the main thread, so every
            /// access is locked.
            /// </summary>
            private List<TPackage> m_msgToSend;

            public SenderThread(System.Net.Sockets.NetworkStream stream, List<TPackage> msgToSend,
                System.Net.Sockets.TcpClient client)
                : base(stream)
            {
                m_msgToSend = msgToSend;
            }

            protected override void Main()
            {
                TKLog.Debug("SenderThread.Main: Begin, threadid=" + System.Threading.Thread.CurrentThread.ManagedThreadId);

                while (!IsTerminateFlagSet())
                {
                    bool bEmpty = false;
                    TPackage tPackage = null;
                    lock (m_msgToSend)//.NET4.0以下的版本可使用threadsafe queue
                    {
                        if (m_msgToSend.Count > 0)
                        {
                            // The package is peeked, not removed, so the lock is not held during
                            // the write.
                            tPackage = m_msgToSend[0];
                        }
                        else
                            bEmpty = true;
                    }

                    if (tPackage != null)
                    {
                        byte[] bytes = ProtoUtil.JceStructToBytes(tPackage);

                        // The prefix is the body length plus 2, written big-endian. Example: a
                        // 298-byte body gets 300, sent as 0x01 0x2C.
                        byte[] lenBytes = BitConverter.GetBytes((ushort)(bytes.Length + PACKAGE_HEADER_SIZE));
                        if (BitConverter.IsLittleEndian)
                        {
                            Array.Reverse(lenBytes);
                        }

                        byte[] arrayToSend = new byte[lenBytes.Length + bytes.Length];
                        lenBytes.CopyTo(arrayToSend, 0);
                        bytes.CopyTo(arrayToSend, lenBytes.Length);
                        try
                        {
                            NetStream.Write(arrayToSend, 0, arrayToSend.Length);
                            NetStream.Flush();
                        }
                        catch (Exception e)
                        {
                            TKLog.Debug(string.Format("SenderThead, Main Write Exception, {0}, {1}, {2}, threadid={3}",
                                e.Message, e.StackTrace, e.InnerException != null ? e.InnerException.Message : "", Thread.CurrentThread.ManagedThreadId));
                        }
                        finally
                        {
                            // Removal happens in finally, so a package whose write threw is
                            // dropped, not resent. If CloseConnect cleared the list meanwhile,
                            // Remove finds nothing.
                            lock (m_msgToSend)
                            {
                                m_msgToSend.Remove(tPackage);
                            }
                        }
                    }

                    // 已经发空，则暂停一段时间
                    if (bEmpty)
                        Thread.Sleep(15);
                }

                TKLog.Debug("SenderThread.Main: End, threadid=" + System.Threading.Thread.CurrentThread.ManagedThreadId);
            }
        }


        private ReceiverThread m_receiver = null;
        private SenderThread m_sender = null;

        private System.Net.Sockets.TcpClient m_tcpClient = null;
        private object m_tcpClientLock = new object();
        /// <summary>
        /// Starts at the same three attempts that EnableRetry(true) sets.
        /// </summary>
        private int m_ReTryTimes = 3;
        //用来标记是否进入了stopConnect
        private bool m_stopped = true;
        /// <summary>
        /// Set when a live connection drops; CheckReConnect consumes it to report NotReachable.
        /// </summary>
        private bool m_netCheck;

        public const int TcpClientReceiveBufferSize = 1024 * 1024;
        public const int TcpClientReceiveTimeout = 30 * 1000;
        public const int TcpClientSendBufferSize = 1024 * 1024;
        public const int TcpClientSendTimeout = 30 * 1000;

        /// <summary>
        /// Connect and DNS timeouts are passed to TimerManager.SetTimeout.
        /// </summary>
        public const float TcpConnectTimeout = 6; //联通的3g有可能ping值达到6s
        public const float SenderResponseTimeout = 6;
        public const float NetDnsResolveTimeout = 3f;

        /// <summary>
        /// Shared with the sender thread and the receiver's login flush; always lock it.
        /// </summary>
        private List<TPackage> m_packetListToSend = new List<TPackage>();
        /// <summary>
        /// Written from both the receiver and main threads. While false, most outgoing messages are
        /// held and no heartbeat is sent.
        /// </summary>
        private bool m_bHasLoginResp=false;
        /// <summary>
        /// Packages sent before the login reply, released in order by EnqueueRespondMsg.
        /// </summary>
        private List<TPackage> m_packetListToSendAfterLogin = new List<TPackage>();
        //for fire event
        private List<FireMsgData> m_packetListToFire = new List<FireMsgData>();

        /// <summary>
        /// Realtime of the last send after login; 0 disables the heartbeat until the next such
        /// send.
        /// </summary>
        private float m_oRequestTimer = 0f;

        private float m_fLastRecvTime = 0f;

        private int m_Port;
        private string m_strIp;

        /// <summary>
        /// Drained in Update. Socket, DNS and reader threads use it to hand state changes to the
        /// main thread.
        /// </summary>
        private TKTaskExecutor m_taskExecutor = new TKTaskExecutor();


        private long pauseTime;
    }
}
