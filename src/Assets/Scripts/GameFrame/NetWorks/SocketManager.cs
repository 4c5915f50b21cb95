/*
 * Keeps one TCP connection to a game server for one of several connection types, with connecting
 * and reading done on thread-pool threads and async callbacks, and everything else driven from
 * Unity's main thread through Update. The background paths do not touch the UI themselves. They
 * record an event code in mType (0 connected, 1 sent, 2 received, 3 connect failed, 4
 * disconnected), raise isCreateError, or queue bytes in mResponse, and Update consumes these each
 * frame. Update also dispatches at most one parsed message per frame, runs the send timeout,
 * starts a connect requested by ReConnect, and sends a heartbeat after enough connected time.
 * m_ConnetType chooses which PVP or guild data object is told about login and disconnect.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

public class SocketManager
{
    /// <summary>
    /// Default endpoint. CreateConnect overwrites it with the URL it is given before any connect
    /// happens.
    /// </summary>
    private string URL = "http://192.168.1.19:10700/";
    /// <summary>
    /// Parsed from URL in CreateConnect. Only its Host and Port are used for the TCP connect.
    /// </summary>
    private Uri mUri = null;
    private TcpClient m_kSocket = new TcpClient();
    /// <summary>
    /// Takes raw chunks from the read callback and turns them into messages that Update dispatches
    /// on the main thread.
    /// </summary>
    private SocketResponse mResponse = new SocketResponse();
    /// <summary>
    /// Static so ShowConnect can answer without an instance. It becomes false on connect success
    /// and true again on Disconnect, OnNetError or OnRealDisConnect.
    /// </summary>
    public static bool s_NeedReconnect = true;
    public static string s_LastURL = String.Empty;
    private bool mConnect = false;
    //读取字节的数量
    private int mReadCount = 0;
    //使用静态字节变量进行数据的读取存储
    public static int mBufferSize = 1024 * 10;
    /// <summary>
    /// Shared receive buffer. Each BeginRead fills it from offset 0, and Reciever copies out only
    /// the bytes read before it starts the next read.
    /// </summary>
    public byte[] m_bytes = new byte[mBufferSize];
    private string sessionID = String.Empty;
    /// <summary>
    /// ConnectResult signals this so the pool thread in CreateConnect stops waiting. It must be
    /// Reset before each new attempt, or WaitOne would return at once.
    /// </summary>
    private ManualResetEvent TimeoutObject = new ManualResetEvent(false);
    /// <summary>
    /// When false, a zero-byte read does not trigger OnDisconncet. Disconnect clears it and
    /// CreateConnect sets it again.
    /// </summary>
    bool mNeedRepeatConnet = true;
    /// <summary>
    /// Set by ReConnect and consumed in Update, so the new connect starts from the main thread on
    /// the next frame.
    /// </summary>
    private bool mRepeatConnect = false;
    /// <summary>
    /// Written by background threads and read once by Update, which resets it to -1 after handling
    /// it.
    /// </summary>
    private int mType = -1;
    private string typeID = String.Empty;
    /// <summary>
    /// Seconds left before a sent request counts as timed out. Zero or below means no timer is
    /// running.
    /// </summary>
    private float curTimeOut = -1f;
    /// <summary>
    /// Branch key for OnConnectSuccess, DoDisconnectOk, Repeat and OnRealDisConnect, which notify a
    /// different data object for each value. Not every method handles every value.
    /// </summary>
    public int m_ConnetType = 0;
    public bool GetConnect()
    {
        return mConnect;
    }
    /// <summary>
    /// Unlike Disconnect, this leaves both the socket and the wait handle null instead of replacing
    /// them.
    /// </summary>
    public void Relase()
    {
        TimeoutObject.Reset();
        TimeoutObject = null;
        if (m_kSocket != null)
        {
            m_kSocket.Close();
        }
        m_kSocket = null;
        mResponse.Clear();
    }
    //是否重新连接
    public void Disconnect()
    {
        mConnect = false;
        m_ConnectSuccess = false;
        if (m_kSocket != null)
        {
            m_kSocket.Close();
        }
        m_kSocket = new TcpClient();
        mNeedRepeatConnet = false;
        s_NeedReconnect = true;
        mType = -1;
        TimeoutObject.Reset();
    }

    /// <summary>
    /// Only unsubscribes itself from the confirmation dialog's click event.
    /// </summary>
    private void HandleMessage(int id)
    {
        ConfirmationUI.sConfirmationUI.clickEvent -= HandleMessage;
    }
    //监听是否连接上服务器
    protected void ConnectResult(IAsyncResult asyncresult)
    {
        mConnect = false;
        if (m_kSocket != null && m_kSocket.Connected)
        {
            mConnect = true;
        }
        TimeoutObject.Set();
    }

    //连接由于某些原因而断开
    public void OnDisconncet()
    {
        mResponse.Clear();
        mConnect = false;
        if (m_kSocket != null)
        {
            m_kSocket.Close();
        }
        m_kSocket = new TcpClient();
        TimeoutObject.Reset();
        m_ConnectSuccess = false;

        mType = 4;
    }

    /// <summary>
    /// Click handler for the error dialog, added in OnRealDisConnect. If a battle is running, it
    /// sets the exit type that matches the connection type. It then hides the loading UI and
    /// unsubscribes itself.
    /// </summary>
    private void DoDisconnectOk(bool onlyOK = false)
    {
        if (m_ConnetType == 0)
        {
            if (SceneManager.Instance().IsInBattle())
                BattleManager.s_ExitGame = ExitType.PVP2;
        }
        else if (m_ConnetType == 1)
        {
            if (SceneManager.Instance().IsInBattle())
                BattleManager.s_ExitGame = ExitType.BATTLEFIGHTERROR;
            else if (SceneManager.Instance().IsInBattleMap())
                BattleManager.s_ExitGame = ExitType.EXITMAP;
        }
        else if (m_ConnetType == 2)
        {
            if (SceneManager.Instance().IsInBattle())
                BattleManager.s_ExitGame = ExitType.PVP3;
        }
        else if(m_ConnetType == 4 || m_ConnetType ==5)
        {
            if (SceneManager.Instance().IsInBattle())
                BattleManager.s_ExitGame = ExitType.PVP4;
        }
        GameObject loadingUI = UIManager.Instance().GetUIObject(GAMEUI.UI_LOADING);
        if (loadingUI != null && UIManager.Instance().isUIShow(GAMEUI.UI_LOADING))
            UIManager.Instance().HidenUI(GAMEUI.UI_LOADING);
        UIManager.Instance().m_Error.clickEvent -= DoDisconnectOk;
    }

    //重新连接
    public void ReConnect()
    {
        m_kSocket = new TcpClient();
        TimeoutObject.Reset();
        mConnect = false;
        mRepeatConnect = true;
        m_ConnectSuccess = false;
        mResponse.Clear();
    }
    //1是发送失败
    public void OnNetError(int ErrorType = 0, string ErrorTxt = "")
    {
        m_ConnectSuccess = false;
        mConnect = false;
        if (m_kSocket != null)
            m_kSocket.Close();
        m_kSocket = null;
        TimeoutObject.Reset();
        s_NeedReconnect = true;
        mResponse.Clear();

        if (String.IsNullOrEmpty(ErrorTxt))
        {
            ErrorTxt = TextIndex.SOCKETMANAGER_132_0;
            if (ErrorType == 1)
            {
                ErrorTxt = TextIndex.SOCKETMANAGER_135_0;
            }
        }

        // Repeat removes itself when clicked, which pairs this subscription with one click.
        ConfirmationUI.sConfirmationUI.clickEvent += Repeat;
        ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, ErrorTxt, 1, TextIndex.HTTPMANAGER_548_1);
    }

    //连接成功后
    void OnConnectSuccess()
    {
        s_NeedReconnect = false;
        if (m_ConnetType == 0)//Pvp比武大会
        {
            PvpUIData.Instance().SendPvpUiMsg(PVPUIMSG.LOGIN);
        }
        else if(m_ConnetType == 1)//Pvp战灵大会
        {
            PvpBattleUIData.Instance().SendPvpUiMsg(PVPBATTLEUIMSG.LOGIN);
        }
        else if(m_ConnetType == 2)//Pvp 巅峰大会
        {
            PvpBestUIData.Instance().SendPvpBestUiMsg(PvpBestMsg.LOGIN);
        }
        else if(m_ConnetType == 4 || m_ConnetType ==5)//公会协议
        {
            BattleInviteUIData.SendPvpUiMsg(UnionRaidSocketMSG.LOGIN);
        }
    }

    /// <summary>
    /// Dialog handler from OnNetError. Id 1 reconnects. Any other id clears the connect flags on
    /// the data object for types 0 to 2, so the UI treats the socket as down.
    /// </summary>
    void Repeat(int id)
    {
        if (id == 1)//重入
        {
            ReConnect();
        }
        else
        {
            if (m_ConnetType == 0)//Pvp比武大会
            {
                PvpUIData.Instance().SetFlag((int)FLAG.ISCONNECT_SOCKET, 0);//连接是否成功
                PvpUIData.Instance().SetFlag((int)FLAG.ISRECONNECT_STARTBTN, 0);
            }
            else if(m_ConnetType == 1)//Pvp战灵大会
            {
                PvpBattleUIData.Instance().SetFlag((int)FLAG.ISCONNECT_SOCKET, 0);//连接是否成功
                PvpBattleUIData.Instance().SetFlag((int)FLAG.ISRECONNECT_STARTBTN, 0);
            }
            else if(m_ConnetType == 2)//Pvp巅峰大会
            {
                PvpBestUIData.Instance().SetFlag((int)FLAG.ISCONNECT_SOCKET, 0);//连接是否成功
                PvpBestUIData.Instance().SetFlag(256, 0);
            }
        }
        ConfirmationUI.sConfirmationUI.clickEvent -= Repeat;
    }

    //监听到data数据，写入mResponse
    private void Reciever(IAsyncResult ar)
    {
        // Skips a callback that arrives after Disconnect or OnNetError has already torn the
        // connection down.
        if (!mConnect || m_kSocket == null)
        {
            return;
        }
        try
        {
            int number = m_kSocket.GetStream().EndRead(ar);
            if (number < 1)
            {
                if (mNeedRepeatConnet)
                {
                    OnDisconncet();
                }
            }
            else
            {
                mReadCount = number;
                // Stops at mBufferSize (10240 by default), so one chunk never exceeds it. Anything
                // left stays in the stream for the next BeginRead.
                while (mReadCount < mBufferSize && m_kSocket.GetStream().DataAvailable)
                {
                    int temp = m_kSocket.GetStream().Read(m_bytes, mReadCount, mBufferSize - mReadCount);
                    mReadCount += temp;
                }
                // The copy is needed because the next BeginRead reuses m_bytes while mResponse
                // still holds this chunk.
                byte[] recieve = new byte[mReadCount];
                Array.Copy(m_bytes, 0, recieve, 0, mReadCount);
                mType = 2;
                mResponse.AddData(recieve);
                m_kSocket.GetStream().BeginRead(m_bytes, 0, mBufferSize, new AsyncCallback(Reciever), null);
            }
        }
        catch (Exception e)
        {
            // An exception here ends the read loop, because BeginRead is only reissued on the
            // success path.
            Debug.Log(e.ToString());
        }
    }

    //根据_ID不同(pvp比武0;pvp战灵1;pvp巅峰2;)
    public void CreateConnect(String url, int _Type = 0)
    {
        m_ConnectSuccess = false;
        this.URL = url;
        s_LastURL = URL;
        if(!URL.Contains("http://"))
        {
            URL = "http://" + URL;
        }

        m_ConnetType = _Type;
        mUri = new Uri(URL);
        mNeedRepeatConnet = true;

        var ips = Dns.GetHostAddresses(mUri.Host);
        // A client is only created here when there is none or its underlying Socket is gone. Its
        // address family follows the first resolved address.
        if (m_kSocket == null || m_kSocket.Client == null)
        {
            if (ips == null)
            {
                m_kSocket = new TcpClient(AddressFamily.InterNetwork);
                Debug.LogError("IPAddress is null");
            }
            else
            {
                if (ips[0].AddressFamily == AddressFamily.InterNetworkV6)
                {
                    m_kSocket = new TcpClient(AddressFamily.InterNetworkV6);
                }
                else
                {
                    m_kSocket = new TcpClient(AddressFamily.InterNetwork);
                }
            }
        }
        isCreateError = false;
        // Restarts the heartbeat clock so time before this connect is not counted.
        mRealTime = Time.realtimeSinceStartup;
        if (!m_kSocket.Connected)
        {
            //创建线程
            ThreadPool.QueueUserWorkItem(delegate(object t)
                {
                    try
                    {
                        m_kSocket.BeginConnect(mUri.Host, mUri.Port, new AsyncCallback(ConnectResult), null);
                        // True when ConnectResult signalled in time. False means the wait timed
                        // out, and Update will show the default network error.
                        if (TimeoutObject.WaitOne(HttpManager.ClientWaitingTime, false))
                        {
                            if (!mConnect)
                            {
                                mType = 3;
                            }
                            else
                            {
                                Thread.Sleep(20);
                                mType = 0;
                                m_kSocket.GetStream().BeginRead(m_bytes, 0, mBufferSize, new AsyncCallback(Reciever), null);
                            }
                        }
                        else
                        {
                            isCreateError = true;
                        }
                    }
                    catch (Exception e)
                    {
                        Debug.Log(e.ToString());
                    }
                }); 
        }
    }

    /// <summary>
    /// If the client exists but is not connected, the send is dropped and treated as a disconnect.
    /// Otherwise serialization and the blocking write run on a pool thread, and only mType 1 and
    /// typeID record that the send happened.
    /// </summary>
    public void SendMessage(MessageObject message)
    {
        if (m_kSocket != null && !m_kSocket.Connected)
        {
            OnDisconncet();
            return;
        }
        try
        {
            // Starts the response timeout that Update counts down, converting milliseconds to
            // seconds (e.g. 8000 gives 8). Any other message except CmdID 1 stops a running timer;
            // CmdID 1 leaves it untouched.
            if (message.NeedShowTimeOut)
            {
                curTimeOut = HttpManager.ClientWaitingTime * 0.001f;
            }
            else if (message.CmdID != 1)
            {
                curTimeOut = -1;
            }
            ThreadPool.QueueUserWorkItem(delegate(object t)
                {
                    try
                    {
                        int packLen = 0;
                        var packStream = new System.IO.MemoryStream();
                        var datas = MessageCreate.INSTANCE.OnSenderProtocol(message);
                        // When serialization fails, packLen stays 0, so the Write below sends
                        // nothing but mType still becomes 1.
                        if (datas == null)
                        {
                            Debug.LogError(message.CmdID + " Serialization Failure!");
                        }
                        else
                        {
                            packStream.Write(datas, packLen, datas.Length);
                            packLen += datas.Length;
                        }
                        m_kSocket.GetStream().Write(packStream.ToArray(), 0, packLen);
                        m_kSocket.GetStream().Flush();
                        typeID = message.CmdID + string.Empty;
                        mType = 1;
                    }
                    catch (Exception e)
                    {
                        Debug.Log(e.ToString());
                    }
                    finally
                    {

                    }
                });
        }
        catch (Exception)
        {
            Debug.Log("send message error");
        }   
    }

    //时间
    private float heartTime;
    /// <summary>
    /// Seconds of connected time between heartbeats. SetHeartMaxTime can change this value.
    /// </summary>
    private float maxTime = 120f;
    /// <summary>
    /// Last realtimeSinceStartup sample. UpdateHeartBeat adds the time since this sample to
    /// heartTime.
    /// </summary>
    private float mRealTime;
    public void SetHeartMaxTime(float time)
    {
        maxTime = time;
    }

    public void SetClearHeart()
    {
        heartTime = 0;
    }

    /// <summary>
    /// Called every frame from Update. While connected, it accumulates real time and sends the
    /// heartbeat message once heartTime reaches maxTime, resetting first. While disconnected, it
    /// only moves mRealTime so the gap is not counted. Example: maxTime 120 at 60 frames per second
    /// sends after about 7200 connected frames.
    /// </summary>
    public void UpdateHeartBeat()
    {
        if (GetConnect())
        {
            heartTime += Time.realtimeSinceStartup - mRealTime;
            mRealTime = Time.realtimeSinceStartup;
            if (heartTime >= maxTime)
            {
                SetClearHeart();
                //心跳暂时走参数
                MessageSendManager.Instance().SendProto0001(false);
            }
        }
        else
        {
            mRealTime = Time.realtimeSinceStartup;
        }
    }

    /// <summary>
    /// Returns true after any disconnect or error, before any URL is set, or when _URL differs from
    /// the raw URL last passed to CreateConnect. It returns false only when no reconnect is pending
    /// and the URL matches.
    /// </summary>
    public static bool ShowConnect(string _URL)
    {
        if (s_NeedReconnect)
        {
            return true;
        }
        if (String.IsNullOrEmpty(s_LastURL))
        {
            return true;
        }
        if (s_LastURL != _URL)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Set in Update after the login message. While it is true, Update checks every frame whether
    /// the socket has dropped without the read loop noticing.
    /// </summary>
    public bool m_ConnectSuccess = false;
    /// <summary>
    /// Main-thread reaction to mType 4. It shows the error with DoDisconnectOk only when the player
    /// is in the matching battle or UI. It always clears the connect flags for types 0 to 2; other
    /// types only get s_NeedReconnect set.
    /// </summary>
    public void OnRealDisConnect()
    {
        s_NeedReconnect = true;
        //Pvp大会
        if (m_ConnetType == 0)
        {
            if ((SceneManager.Instance().IsInBattle() && BattleManager.Instance().m_BattleType == BattleType.PVP2)
                || (PvpUIData.Instance().m_PvpUIRoot != null && PvpUIData.Instance().m_PvpUIRoot.activeInHierarchy))
            {
                UIManager.Instance().ShowErrorUI(TextIndex.SOCKETMANAGER_392_0);
                UIManager.Instance().m_Error.clickEvent += DoDisconnectOk;
            }
            PvpUIData.Instance().SetFlag((int)FLAG.ISCONNECT_SOCKET, 0);
            PvpUIData.Instance().SetFlag((int)FLAG.ISRECONNECT_STARTBTN, 0);
        }//Pvp战灵大会
        else if (m_ConnetType == 1)
        {
            if ((SceneManager.Instance().IsInBattle() && BattleManager.Instance().m_BattleType == BattleType.BATTLEFIGHT
                || (PvpBattleUIData.Instance().m_PvpUIRoot != null && PvpBattleUIData.Instance().m_PvpUIRoot.activeInHierarchy)
                || SceneManager.Instance().IsInBattleMap()))
            {
                UIManager.Instance().ShowErrorUI(TextIndex.SOCKETMANAGER_392_0);
                UIManager.Instance().m_Error.clickEvent += DoDisconnectOk;
            }
            PvpBattleUIData.Instance().SetFlag((int)FLAG.ISCONNECT_SOCKET, 0);
            PvpBattleUIData.Instance().SetFlag((int)FLAG.ISRECONNECT_STARTBTN, 0);
        }//pvp巅峰大会
        else if (m_ConnetType == 2)
        {
            if ((SceneManager.Instance().IsInBattle() && BattleManager.Instance().m_BattleType == BattleType.PVP2)
                || UIManager.Instance().isUIShow(GAMEUI.UI_PVPBEST))
            {
                UIManager.Instance().ShowErrorUI(TextIndex.SOCKETMANAGER_392_0);
                UIManager.Instance().m_Error.clickEvent += DoDisconnectOk;
            }
            PvpBestUIData.Instance().SetFlag((int)FLAG.ISCONNECT_SOCKET, 0);
            PvpBestUIData.Instance().SetFlag(256, 0);
        }
    }
    /// <summary>
    /// Set by the connect thread when the wait times out. Update shows the default error and clears
    /// it.
    /// </summary>
    public bool isCreateError = false;
    /// <summary>
    /// Must run once per frame on the main thread. It is where background events turn into UI and
    /// game calls.
    /// </summary>
    public void Update()
    {
        // Counts down in frame time. Reaching zero reports a failure through OnNetError(1).
        if (curTimeOut > 0)
        {
            curTimeOut -= Time.deltaTime;
            if (curTimeOut <= 0)
            {
                curTimeOut = -1;
                OnNetError(1);
            }
        }
        if (mResponse != null)
        {
            mResponse.Update();
        }

        //有消息处理
        if (mResponse.mResponseList.Count > 0)
        {
            MessageObject message = mResponse.mResponseList[0];
            mResponse.mResponseList.RemoveAt(0);
            curTimeOut = -1;
            MessageHandle.instance().MessageController(message);
        }

        if (mRepeatConnect)
        {
            mRepeatConnect = false;
            CreateConnect(s_LastURL, m_ConnetType);
        }

        // Catches a drop that the read loop did not report, for example after that loop ended on
        // an exception.
        if (m_ConnectSuccess && m_kSocket != null && !m_kSocket.Connected)
        {
            OnDisconncet();
        }

        if (mType == 0)//连接成功
        {
            mType = -1;
            OnConnectSuccess();
            m_ConnectSuccess = true;
            SetClearHeart();
        }
        else if (mType == 1)//发数据
        {
            mType = -1;
        }
        else if (mType == 2)//收数据
        {
            mType = -1;
        }
        else if (mType == 3)//连接失败
        {
            mType = -1;
            OnNetError(1);
            SetClearHeart();
        }
        else if (mType == 4)//连接断开
        {
            mType = -1;
            OnRealDisConnect();
        }

        if (isCreateError)
        {
            OnNetError();
            isCreateError = false;
        }
        UpdateHeartBeat();
    }
}
